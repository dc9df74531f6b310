using System.Collections;

namespace SelriLio
{
    /// <summary>
    /// 命令发送基类：维护已注册的观察者，并将命令对象通知给所有观察者。
    /// </summary>
public  class BDBaseActionCommand : IsendActionCommand
    {
        /// <summary>
        /// The obersers
        /// </summary>
        protected Hashtable Obersers = new Hashtable();

        #region IsendActionCommand 成员
        /// <summary>
        /// Registers the specified an observer.
        /// </summary>
        /// <param name="anObserver">An observer.</param>
        public void Register(IgetActoionCommand anObserver)
        {
            // Hashtable.Add throws if the same observer is registered twice.
            Obersers.Add(anObserver, anObserver);
        }

        /// <summary>
        /// Unregisters the specified observer.
        /// </summary>
        /// <param name="anObserver">An observer.</param>
        public void UnRegister(IgetActoionCommand anObserver)
        {
            // Removing an observer that was never added does nothing.
            Obersers.Remove(anObserver);
        }

        /// <summary>
        /// Notifies the obersver.
        /// </summary>
        public void NotifyObersver(object bdobject)
        {
            // Calling order follows Hashtable order, not the order of registration.
            IDictionaryEnumerator enu = Obersers.GetEnumerator();
            // Changing registrations from inside a callback invalidates this enumerator and
            // throws.
            while (enu.MoveNext())
            {
                IgetActoionCommand bTemp = (IgetActoionCommand)enu.Key;
                // An exception from one observer stops the rest from being notified.
                bTemp.getActionCommand(bdobject);
            }
        }
        #endregion
    }
}
