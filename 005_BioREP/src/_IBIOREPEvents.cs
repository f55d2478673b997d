/*
 * Declares the thirteen events the clock component can raise, each with a delegate type of the
 * matching signature. Arguments are named only by position, so their meaning comes from the code
 * that handles them. In this code only OnEnrollFinger is handled, by Passfinger2040.
 */
using System.Runtime.InteropServices;
namespace BioREP
{
    /// <summary>
    /// Source interface of the clock component's events; _IBIOREPEvents_SinkHelper implements it
    /// and hands each event to the delegate of the same name.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _IBIOREPEvents
    {
        void OnAttTransaction(int arg1, int arg2, int arg3, int arg4, int arg5, int arg6, int arg7, int arg8, int arg9, int arg10);
        void OnKeyPress(int arg1);
        /// <summary>
        /// Passfinger2040 reads the four arguments in order as matricula, finger, result code (0
        /// meaning success) and size. It ignores the size.
        /// </summary>
        void OnEnrollFinger(int arg1, int arg2, int arg3, int arg4);
        void OnNewUser(int arg1);
        void OnConnected();
        void OnDisConnected();
        void OnFinger();
        void OnVerify(int arg1);
        void OnFingerFeature(int arg1);
        void OnHIDNum(int arg1);
        void OnDeleteTemplate(int arg1, int arg2);
        void OnAttTransactionEx(string arg1, int arg2, int arg3, int arg4, int arg5, int arg6, int arg7, int arg8, int arg9, int arg10, int arg11);
        /// <summary>
        /// Takes a string as its first argument, while OnEnrollFinger takes an int there. Nothing
        /// in this code subscribes to it.
        /// </summary>
        void OnEnrollFingerEx(string arg1, int arg2, int arg3, int arg4);
    }

    /// <summary>
    /// Each delegate repeats the signature of the interface method with the same name, so a handler
    /// must match it argument for argument.
    /// </summary>
    public delegate void _IBIOREPEvents_OnAttTransactionEventHandler(int arg1, int arg2, int arg3, int arg4, int arg5, int arg6, int arg7, int arg8, int arg9, int arg10);
    public delegate void _IBIOREPEvents_OnKeyPressEventHandler(int arg1);
    /// <summary>
    /// The handler type that Passfinger2040's constructor uses to subscribe to enrolment results.
    /// </summary>
    public delegate void _IBIOREPEvents_OnEnrollFingerEventHandler(int arg1, int arg2, int arg3, int arg4);
    public delegate void _IBIOREPEvents_OnNewUserEventHandler(int arg1);
    public delegate void _IBIOREPEvents_OnConnectedEventHandler();
    public delegate void _IBIOREPEvents_OnDisConnectedEventHandler();
    public delegate void _IBIOREPEvents_OnFingerEventHandler();
    public delegate void _IBIOREPEvents_OnVerifyEventHandler(int arg1);
    public delegate void _IBIOREPEvents_OnFingerFeatureEventHandler(int arg1);
    public delegate void _IBIOREPEvents_OnHIDNumEventHandler(int arg1);
    public delegate void _IBIOREPEvents_OnDeleteTemplateEventHandler(int arg1, int arg2);
    public delegate void _IBIOREPEvents_OnAttTransactionExEventHandler(string arg1, int arg2, int arg3, int arg4, int arg5, int arg6, int arg7, int arg8, int arg9, int arg10, int arg11);
    public delegate void _IBIOREPEvents_OnEnrollFingerExEventHandler(string arg1, int arg2, int arg3, int arg4);
}
