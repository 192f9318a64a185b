// The managed model that the native side keeps in a GC handle and that Module1 resolves.
internal class AddonComponentsManagedModel
{
}
