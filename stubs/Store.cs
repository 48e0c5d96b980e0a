// Stand-in for the app store, a billing service that can't be had here. It answers unpaid: nothing
// is owned and a purchase fails. Only a test's own call may set its answer to paid or cancelled.
using System;
using System.Collections.Generic;

public static class Store
{
    private static readonly HashSet<string> owned = new HashSet<string>();

    public static Reply Answer = Reply.Unpaid;

    public static bool IsOwned(string productId)
    {
        return owned.Contains(productId);
    }

    public static void Purchase(string productId, Action onPaid, Action onFailed, Action onCancelled)
    {
        if (Answer == Reply.Paid)
        {
            owned.Add(productId);
            onPaid();
        }
        else if (Answer == Reply.Cancelled)
        {
            onCancelled();
        }
        else
        {
            onFailed();
        }
    }

    /// <summary>
    /// Back to unpaid, with nothing owned.
    /// </summary>
    public static void Reset()
    {
        owned.Clear();
        Answer = Reply.Unpaid;
    }

    public enum Reply
    {
        Unpaid,
        Paid,
        Cancelled
    }
}
