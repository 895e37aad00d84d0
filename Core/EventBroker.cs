/*
 * A topic-based event bus built on reflection. Register hooks each event marked with
 * EventPublicationAttribute to a delegate that calls Fire with the event's topic, and records each
 * method marked with EventSubscriptionAttribute as a subscriber. Fire copies the matching
 * subscribers under the lock and then calls them outside it, as each one's ThreadOption says.
 * Unregister removes one object's hooks and entries. Until then the static lists keep the object
 * referenced.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace Core
{
    /// <summary>
    /// Marks an event whose raising is passed to every subscriber of the same topic.
    /// </summary>
    [AttributeUsage(AttributeTargets.Event)]
    public class EventPublicationAttribute : Attribute
    {
        public EventPublicationAttribute(string topic)
        {
            Topic = topic;
        }

        public string Topic { get; private set; }
    }

    /// <summary>
    /// Marks a void(object, EventArgs) method that receives the events published under the topic,
    /// on the thread the option names.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class EventSubscriptionAttribute : Attribute
    {
        public EventSubscriptionAttribute(string topic)
            : this(topic, ThreadOption.Publisher)
        {
        }

        public EventSubscriptionAttribute(string topic, ThreadOption option)
        {
            Topic = topic;
            Option = option;
        }

        public string Topic { get; private set; }
        public ThreadOption Option { get; private set; }
    }

    /// <summary>
    /// Joins the published events of registered objects to the subscribing methods of registered
    /// objects by topic, whatever the order of registration. Publisher runs the subscriber on the
    /// raising thread before the event returns, UserInterface posts it to the UI thread, Background queues it on the thread pool.
    /// </summary>
    public static class EventInspector
    {
        /// <summary>
        /// One subscribing method bound to its owner. Context is the Windows Forms context that was
        /// current when the owner registered, or null.
        /// </summary>
        private class Subscriber
        {
            public object Owner;
            public string Topic;
            public EventHandler Handler;
            public ThreadOption Option;
            public SynchronizationContext Context;
        }

        /// <summary>
        /// Keeps the exact delegate added to the event, so Unregister can remove that same
        /// instance.
        /// </summary>
        private class Publication
        {
            public object Owner;
            public EventInfo Event;
            public Delegate Handler;
        }

        private static readonly object _sync = new object();
        private static readonly List<Subscriber> _subscribers = new List<Subscriber>();
        private static readonly List<Publication> _publications = new List<Publication>();
        /// <summary>
        /// The last Windows Forms context seen by any Register call. It is used for UserInterface
        /// subscribers that registered off the UI thread.
        /// </summary>
        private static SynchronizationContext _uiContext;

        public static void Register(object obj)
        {
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            lock (_sync)
            {
                // Registering on the UI thread captures its context. Registering from another
                // thread leaves the value captured earlier.
                if (SynchronizationContext.Current is WindowsFormsSynchronizationContext)
                {
                    _uiContext = SynchronizationContext.Current;
                }
                foreach (EventInfo ei in obj.GetType().GetEvents(flags))
                {
                    foreach (EventPublicationAttribute attr in ei.GetCustomAttributes(typeof(EventPublicationAttribute), true))
                    {
                        string topic = attr.Topic;
                        // topic is copied into a local for the closure, so each publication fires
                        // with its own topic.
                        EventTopicFireDelegate fire = (sender, e) => Fire(topic, sender, e);
                        // Rebinds the lambda's method to the event's own delegate type. If that
                        // type's signature does not match EventTopicFireDelegate, CreateDelegate
                        // throws.
                        Delegate handler = Delegate.CreateDelegate(ei.EventHandlerType, fire.Target, fire.Method);
                        ei.AddEventHandler(obj, handler);
                        _publications.Add(new Publication { Owner = obj, Event = ei, Handler = handler });
                    }
                }
                // With NonPublic, GetMethods also returns inherited protected and internal
                // methods, but not private methods of base classes.
                foreach (MethodInfo mi in obj.GetType().GetMethods(flags))
                {
                    foreach (EventSubscriptionAttribute attr in mi.GetCustomAttributes(typeof(EventSubscriptionAttribute), true))
                    {
                        // Each marked method must match void(object, EventArgs), or CreateDelegate
                        // throws. Registering the same object twice adds duplicate entries, so its
                        // handlers then run twice per event.
                        _subscribers.Add(new Subscriber
                        {
                            Owner = obj,
                            Topic = attr.Topic,
                            Handler = (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), obj, mi),
                            Option = attr.Option,
                            Context = SynchronizationContext.Current as WindowsFormsSynchronizationContext
                        });
                    }
                }
            }
        }

        public static void Unregister(object obj)
        {
            lock (_sync)
            {
                // Handlers are removed from the events before the entries are dropped, so the
                // object's events no longer reach Fire.
                foreach (Publication p in _publications.FindAll(p => p.Owner == obj))
                {
                    p.Event.RemoveEventHandler(obj, p.Handler);
                }
                _publications.RemoveAll(p => p.Owner == obj);
                _subscribers.RemoveAll(s => s.Owner == obj);
            }
        }

        private static void Fire(string topic, object sender, EventArgs e)
        {
            List<Subscriber> targets;
            lock (_sync)
            {
                // A snapshot is taken under the lock, so subscribers may register or unregister
                // during dispatch. A handler removed meanwhile can still run once.
                targets = _subscribers.FindAll(s => s.Topic == topic);
            }
            foreach (Subscriber s in targets)
            {
                // Copied into a local so that the queued or posted lambda calls this subscriber's
                // handler.
                EventHandler handler = s.Handler;
                switch (s.Option)
                {
                    case ThreadOption.Background:
                        // Background handlers run later on pool threads, in no set order. An
                        // exception there is not caught in this method.
                        ThreadPool.QueueUserWorkItem(state => handler(sender, e));
                        break;
                    case ThreadOption.UserInterface:
                        SynchronizationContext ui = s.Context ?? _uiContext;
                        // When no UI context is known, or the caller is already on it, the handler
                        // runs inline.
                        if (ui != null && ui != SynchronizationContext.Current)
                        {
                            ui.Post(state => handler(sender, e), null);
                        }
                        else
                        {
                            handler(sender, e);
                        }
                        break;
                    default:
                        // Publisher and any other option run inline on the raising thread. An
                        // exception stops the remaining subscribers and reaches the code that
                        // raised the event.
                        handler(sender, e);
                        break;
                }
            }
        }
    }
}
