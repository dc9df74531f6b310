using System.Collections.Generic;
using SelriLio;
using Xunit;

namespace ShopClient.Tests
{
    public class SelriLioTests
    {
        class Observer : IgetActoionCommand
        {
            /// <summary>
            /// Records each command in the order it arrives.
            /// </summary>
            public readonly List<object> Got = new List<object>();
            public void getActionCommand(object hobject) { Got.Add(hobject); }
        }

        [Fact]
        public void CommandReachesRegisteredObserversOnly()
        {
            var bus = new BDActionCommand();
            var registered = new Observer();
            var left = new Observer();
            var never = new Observer();
            bus.Register(registered);
            bus.Register(left);
            // A removed observer must get nothing, just as one never registered.
            bus.UnRegister(left);
            var command = new object();

            bus.Command(command);

            Assert.Same(command, Assert.Single(registered.Got));
            Assert.Empty(left.Got);
            Assert.Empty(never.Got);
        }
    }
}
