using System.Runtime.InteropServices;
namespace BioREP
{
    /// <summary>
    /// ClassInterfaceType.None stops COM from generating a class interface, so COM sees this object
    /// only through the interfaces it implements, here _IBIOREPEvents. FHidden marks the type as
    /// hidden in type library browsers.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _IBIOREPEvents_SinkHelper : _IBIOREPEvents
    {
        /// <summary>
        /// Each delegate field backs one callback method below. A null field means no handler is
        /// attached, so that callback does nothing. The fields are public and mutable, so any code
        /// holding this instance can swap a handler, and the new one runs on the next callback.
        /// </summary>
        public _IBIOREPEvents_OnAttTransactionEventHandler m_OnAttTransactionDelegate;
        public _IBIOREPEvents_OnKeyPressEventHandler m_OnKeyPressDelegate;
        public _IBIOREPEvents_OnEnrollFingerEventHandler m_OnEnrollFingerDelegate;
        public _IBIOREPEvents_OnNewUserEventHandler m_OnNewUserDelegate;
        public _IBIOREPEvents_OnConnectedEventHandler m_OnConnectedDelegate;
        public _IBIOREPEvents_OnDisConnectedEventHandler m_OnDisConnectedDelegate;
        public _IBIOREPEvents_OnFingerEventHandler m_OnFingerDelegate;
        public _IBIOREPEvents_OnVerifyEventHandler m_OnVerifyDelegate;
        public _IBIOREPEvents_OnFingerFeatureEventHandler m_OnFingerFeatureDelegate;
        public _IBIOREPEvents_OnHIDNumEventHandler m_OnHIDNumDelegate;
        public _IBIOREPEvents_OnDeleteTemplateEventHandler m_OnDeleteTemplateDelegate;
        public _IBIOREPEvents_OnAttTransactionExEventHandler m_OnAttTransactionExDelegate;
        public _IBIOREPEvents_OnEnrollFingerExEventHandler m_OnEnrollFingerExDelegate;
        /// <summary>
        /// An integer kept alongside the handlers; within this class it is only set to 0 and never
        /// read.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// Every callback follows one rule: when its delegate is set, it invokes it with the
        /// arguments unchanged and in the same order; when the delegate is null, it does nothing. A
        /// multicast delegate runs all its attached methods in order, and an exception from any of
        /// them propagates to the caller.
        /// </summary>
        public void OnAttTransaction(int arg1, int arg2, int arg3, int arg4, int arg5, int arg6, int arg7, int arg8, int arg9, int arg10)
        {
            if (m_OnAttTransactionDelegate != null)
            {
                m_OnAttTransactionDelegate(arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8, arg9, arg10);
                return;
            }
        }

        /// <summary>
        /// Single-int forwarders like this one make no range checks, so zero or negative values
        /// reach the handler unchanged.
        /// </summary>
        public void OnKeyPress(int arg1)
        {
            if (m_OnKeyPressDelegate != null)
            {
                m_OnKeyPressDelegate(arg1);
                return;
            }
        }

        public void OnEnrollFinger(int arg1, int arg2, int arg3, int arg4)
        {
            if (m_OnEnrollFingerDelegate != null)
            {
                m_OnEnrollFingerDelegate(arg1, arg2, arg3, arg4);
                return;
            }
        }

        public void OnNewUser(int arg1)
        {
            if (m_OnNewUserDelegate != null)
            {
                m_OnNewUserDelegate(arg1);
                return;
            }
        }

        /// <summary>
        /// Parameterless callbacks such as this carry no data; the handler learns only that the
        /// event fired.
        /// </summary>
        public void OnConnected()
        {
            if (m_OnConnectedDelegate != null)
            {
                m_OnConnectedDelegate();
                return;
            }
        }

        public void OnDisConnected()
        {
            if (m_OnDisConnectedDelegate != null)
            {
                m_OnDisConnectedDelegate();
                return;
            }
        }

        public void OnFinger()
        {
            if (m_OnFingerDelegate != null)
            {
                m_OnFingerDelegate();
                return;
            }
        }

        public void OnVerify(int arg1)
        {
            if (m_OnVerifyDelegate != null)
            {
                m_OnVerifyDelegate(arg1);
                return;
            }
        }

        public void OnFingerFeature(int arg1)
        {
            if (m_OnFingerFeatureDelegate != null)
            {
                m_OnFingerFeatureDelegate(arg1);
                return;
            }
        }

        public void OnHIDNum(int arg1)
        {
            if (m_OnHIDNumDelegate != null)
            {
                m_OnHIDNumDelegate(arg1);
                return;
            }
        }

        public void OnDeleteTemplate(int arg1, int arg2)
        {
            if (m_OnDeleteTemplateDelegate != null)
            {
                m_OnDeleteTemplateDelegate(arg1, arg2);
                return;
            }
        }

        /// <summary>
        /// The Ex variant takes a string where OnAttTransaction takes an int and has one more int.
        /// A null string is passed to the handler unchanged.
        /// </summary>
        public void OnAttTransactionEx(string arg1, int arg2, int arg3, int arg4, int arg5, int arg6, int arg7, int arg8, int arg9, int arg10, int arg11)
        {
            if (m_OnAttTransactionExDelegate != null)
            {
                m_OnAttTransactionExDelegate(arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8, arg9, arg10, arg11);
                return;
            }
        }

        /// <summary>
        /// Same forwarding as OnEnrollFinger, but the first argument is a string instead of an int.
        /// </summary>
        public void OnEnrollFingerEx(string arg1, int arg2, int arg3, int arg4)
        {
            if (m_OnEnrollFingerExDelegate != null)
            {
                m_OnEnrollFingerExDelegate(arg1, arg2, arg3, arg4);
                return;
            }
        }

        /// <summary>
        /// The constructor is internal, so only code in this assembly can create a sink.
        /// </summary>
        internal _IBIOREPEvents_SinkHelper()
        {
            // These assignments repeat the field defaults, so a new sink forwards nothing until
            // its delegate fields are set.
            m_dwCookie = 0;
            m_OnAttTransactionDelegate = null;
            m_OnKeyPressDelegate = null;
            m_OnEnrollFingerDelegate = null;
            m_OnNewUserDelegate = null;
            m_OnConnectedDelegate = null;
            m_OnDisConnectedDelegate = null;
            m_OnFingerDelegate = null;
            m_OnVerifyDelegate = null;
            m_OnFingerFeatureDelegate = null;
            m_OnHIDNumDelegate = null;
            m_OnDeleteTemplateDelegate = null;
            m_OnAttTransactionExDelegate = null;
            m_OnEnrollFingerExDelegate = null;
        }
    }
}
