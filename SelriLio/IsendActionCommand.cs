/*
 * Declares how to add and remove IgetActoionCommand receivers, the sending side of that callback
 * pair.
 */
namespace SelriLio
{
    public interface IsendActionCommand
    {
        void Register(IgetActoionCommand anObserver);
        void UnRegister(IgetActoionCommand anObserver);
    }
}
