/*
 * Creates a provider from an assembly name and a type name with Activator.CreateInstance, then
 * unwraps the returned handle and casts the object to IProvider.
 */
using System;
using System.Threading.Tasks;
using System.Runtime.Remoting;

namespace Galretor.Maps.Base.Providers
{
  public class ProviderBuilder
  {
    public static IProvider GetProvider(string assemblyName, string assemblyType)
    {
      ObjectHandle providerHandler = Activator.CreateInstance(assemblyName, assemblyType);
      return (IProvider)providerHandler.Unwrap();
    }
  }
}
