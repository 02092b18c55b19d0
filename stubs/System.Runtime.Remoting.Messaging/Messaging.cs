// Stand-in for the namespace System.Runtime.Remoting.Messaging, which Unity's Mono profile holds
// and .NET 10 does not; the project names it in a using directive only.
namespace System.Runtime.Remoting.Messaging
{
    internal static class RemotingMessagingNamespace { }
}
