namespace SelriLio
{
    /// <summary>
    /// 发送命令，通知所有已注册的观察者。
    /// </summary>
public  class BDActionCommand : BDBaseActionCommand
    {

        /// <summary>
        /// Commands the specified o.
        /// </summary>
        /// <param name="o">The o.</param>
        public void Command(object o)
        {
            // Passes o unchanged to every registered observer.
            NotifyObersver(o);
        }

    }
}
