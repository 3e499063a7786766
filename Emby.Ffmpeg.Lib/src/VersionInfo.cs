using System.Reflection;

[assembly: AssemblyVersion("4.11.0.13")]
