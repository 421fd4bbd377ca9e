/*
 * Keeps one process-wide CancellationTokenSource and its token for calculation tasks, together
 * with the reason and message of the first cancellation request. resetCtsAndToken starts a new run
 * by clearing the reason and replacing the source; callCtsCancel records only the first reason and
 * cancels; worker code calls throwIfCancellationRequested to turn that into an
 * OperationCanceledException for a user cancel or a plain Exception carrying the stored message.
 * The wait helpers block the calling thread, and two of them show modal Windows Forms message
 * boxes on it.
 */
#nullable disable

using System;
using System.Threading;
using System.Threading.Tasks;

namespace SelvaRo
{
    public static class MCTask
    {
        // lokale bzw. globale static Variable
        public static CancellationTokenSource cts = null;
        /// <summary>
        /// A copy of cts.Token made at reset. It stays bound to the source that was current then.
        /// </summary>
        public static CancellationToken cancellationToken;

        /// <summary>
        /// Volatile so that worker threads see reasons and messages written by other threads. While
        /// it is UNDEF, the next callCtsCancel can set it.
        /// </summary>
        private static volatile MCCancellationReason mcReason = MCCancellationReason.UNDEF;
        private static volatile string mcMsgStr;

        public enum MCCancellationReason
        {
            UNDEF = 0,
            CANCELLED_BY_USER = 1,
            EXCEPTION = 2
        }

        public enum MCCancelWaitErrorMsg
        {
            NO_MSG = 0,
            TIMING_ERROR_MSG = 1
        }

        /// <summary>
        /// How long the message-box form of waitForTask waits before it gives up.
        /// </summary>
        private const int Const_CancellationWaitTimeout_ms = 3500;

        public static void resetCtsAndToken()
        {
            // The reason and message are cleared before the new source is created. Tokens taken
            // earlier still belong to the disposed source.
            mcReason = MCCancellationReason.UNDEF;
            mcMsgStr = string.Empty;

            if (cts != null)
                cts.Dispose();
            cts = new CancellationTokenSource();
            cancellationToken = cts.Token;
        }

        public static void callCtsCancel(MCCancellationReason reason, string msg) 
        {
            // The first reason stays until the next reset, so a later user cancel cannot replace
            // an EXCEPTION reason and its message. When no reset has happened yet, cts is null:
            // the reason is stored but no token is canceled.
            if (mcReason != MCCancellationReason.UNDEF)
                return;
            mcReason = reason;
            mcMsgStr = msg;
            cts?.Cancel();
        }


        public static bool isOperationCanceledException(Exception exc)
        {
            return (exc is OperationCanceledException);
        }
        
        public static void throwIfCancellationRequested()
        {
            // The stored reason decides the exception: a user cancel raises
            // OperationCanceledException through the token, an exception reason rethrows its
            // message as an Exception, and a cancellation with any other reason reports both
            // values.
            if (cancellationToken.IsCancellationRequested)
            {
                if (mcReason == MCCancellationReason.CANCELLED_BY_USER)
                    cancellationToken.ThrowIfCancellationRequested();
                else if (mcReason == MCCancellationReason.EXCEPTION)
                    throw new Exception(mcMsgStr);
                else
                    throw new Exception("Unexpected Task Cancellation!\r\n\r\n"
                                            + "Reason \t[" + mcReason.ToString() + "]\r\n"
                                            + "Str. \t[" + mcMsgStr + "]");
            }
        }


        public static void waitAll(System.Threading.Tasks.Task[] actionWorker_Tasks) 
        {
            // Task.WaitAll throws AggregateException when any task faulted or was canceled.
            System.Threading.Tasks.Task.WaitAll(actionWorker_Tasks);
        }

        public static void waitForever(System.Threading.Tasks.Task actionWorker_Task)
        {
            // Blocks without a timeout; a null task returns at once.
            actionWorker_Task?.Wait();
        }

        public static bool? waitForTask(System.Threading.Tasks.Task actionWorker_Task, int timeout_ms)
        {
            // Returns null for a null task, otherwise whether the task finished within timeout_ms.
            return (actionWorker_Task?.Wait(timeout_ms));
        }

        public static bool waitForTask(System.Threading.Tasks.Task actionWorker_Task, MCCancelWaitErrorMsg mcErrorMsg)
        {
            // A null or already completed task counts as finished without waiting; otherwise the
            // wait lasts at most 3500 ms.
            bool waitOk = true;
            if (actionWorker_Task != null && !actionWorker_Task.IsCompleted)
                waitOk = actionWorker_Task.Wait(Const_CancellationWaitTimeout_ms);

            // A message appears only when the wait timed out and mcErrorMsg asks for one.
            if ((waitOk == false) && (mcErrorMsg != MCCancelWaitErrorMsg.NO_MSG))
            {
                string errorMessage = string.Empty;
                switch (mcErrorMsg)
                {
                    case MCCancelWaitErrorMsg.NO_MSG:
                        errorMessage = "Die Berechnung dauert auch nach einer Wartezeit noch an!\r\n\r\n"
                                        + "Die Rückgabe-Daten können nicht ausgewertet werden!";
                        break;
                    case MCCancelWaitErrorMsg.TIMING_ERROR_MSG:
                        errorMessage = "Synchronisierungsfehler bei der Daten-Übergabe am Ende der Berechnung! "
                                        + "Die Berechnung dauert auch nach einer Wartezeit noch an!\r\n\r\n"
                                        + "Die Rückgabe-Daten können nicht ausgewertet werden!";
                        break;
                    default:
                        errorMessage = "Die Berechnung dauert auch nach einer Wartezeit noch an!\r\n\r\n"
                                        + "Unknown case [" + mcErrorMsg.ToString() + "] for errorMessage!";
                        break;
                }
                System.Windows.Forms.MessageBox.Show(
                    errorMessage, "Fehler", System.Windows.Forms.MessageBoxButtons.OK,
                            System.Windows.Forms.MessageBoxIcon.Warning);
            }
            return (waitOk);
        }

        public static bool questionForCancellation(System.Threading.Tasks.Task actionWorker_Task, string questionStr)
        {
            if (actionWorker_Task != null && !actionWorker_Task.IsCompleted)
            {
                // An empty questionStr falls back to the built-in question; questionStr must not
                // be null.
                if (System.Windows.Forms.MessageBox.Show(
                        (questionStr.Length > 0) 
                             ? questionStr
                             : "Angewählter Vorgang nicht möglich! Berechnung dauert noch an!\r\n\r\n"
                               + "Soll die Berechnung abgebrochen werden?",
                        "Hinweis",
                        System.Windows.Forms.MessageBoxButtons.YesNo,
                        System.Windows.Forms.MessageBoxIcon.Question)
                    == System.Windows.Forms.DialogResult.Yes)
                {
                    // we might still be running...
                    if (actionWorker_Task != null && !actionWorker_Task.IsCompleted)
                        callCtsCancel(MCCancellationReason.CANCELLED_BY_USER, string.Empty);
                }
                // Returns true whenever the task was still running when asked, whatever the user
                // answered; it returns false only when there was nothing to cancel.
                return true;
            }
            return false;
        }
    }
}
