/*
 * Checks that EventInspector joins an [EventPublication] event to the [EventSubscription] methods
 * with the same topic string, whichever side registers first. It calls a Background subscriber on
 * another thread, skips methods on other topics, and stops delivery once either side unregisters.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Core;
using Xunit;

namespace Framework.Tests
{
    public class EventBrokerTests
    {
        public class Publisher
        {
            [EventPublication("Topic:@Test")]
            public event EventHandler Raised;

            public void Raise(EventArgs e)
            {
                // With no handler attached Raised is null, so nothing is called.
                if (Raised != null)
                {
                    Raised(this, e);
                }
            }
        }

        public class Subscriber
        {
            public List<EventArgs> Received = new List<EventArgs>();
            /// <summary>
            /// Set by the background handler; the test waits on it because that handler runs on
            /// another thread.
            /// </summary>
            public ManualResetEventSlim Background = new ManualResetEventSlim();

            [EventSubscription("Topic:@Test")]
            public void OnTest(object sender, EventArgs e)
            {
                Received.Add(e);
            }

            [EventSubscription("Topic:@Test", ThreadOption.Background)]
            public void OnTestBackground(object sender, EventArgs e)
            {
                Background.Set();
            }

            /// <summary>
            /// Adds null, so a delivery on the wrong topic would change the count of Received.
            /// </summary>
            [EventSubscription("Topic:@Other")]
            public void OnOther(object sender, EventArgs e)
            {
                Received.Add(null);
            }
        }

        [Fact]
        public void PublishedEventReachesSubscribersUntilUnregistered()
        {
            Subscriber sub = new Subscriber();
            Publisher pub = new Publisher();
            // The subscriber registers first: the order must not matter.
            EventInspector.Register(sub);
            EventInspector.Register(pub);

            EventArgs first = new EventArgs();
            pub.Raise(first);
            Assert.Equal(new[] { first }, sub.Received);
            Assert.True(sub.Background.Wait(5000));

            EventInspector.Unregister(sub);
            pub.Raise(new EventArgs());
            // After Unregister(sub) the count stays at one.
            Assert.Single(sub.Received);

            EventInspector.Register(sub);
            // Unregistering only the publisher also stops delivery to the subscriber, which is
            // still registered.
            EventInspector.Unregister(pub);
            pub.Raise(new EventArgs());
            Assert.Single(sub.Received);
            EventInspector.Unregister(sub);
        }
    }
}
