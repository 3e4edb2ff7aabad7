/*
 * Holds one global AS_Environment reference in a static field shared by all callers.
 */
using System; 

public static class AS_SniperKit
{

 public static AS_Environment Environment;
}
