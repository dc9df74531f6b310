/*
 * Declares a callback that hands implementers one untyped object, which they must cast themselves.
 */
namespace SelriLio
{
    public interface IgetActoionCommand
    {
        void getActionCommand(object hobject);
    }
}
