using System.Collections;

/// <summary>
/// This holds no state per instance. All access goes through the static Entries table.
/// </summary>
internal class SharedCache
{
    /// <summary>
    /// Entries has no initializer, so it stays null until some code assigns it. Hashtable is safe
    /// to use from several threads only when there is one writer, so more than one writer needs
    /// outside locking.
    /// </summary>
    internal static Hashtable Entries;
}
