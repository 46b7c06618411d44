// Stand-in for Workflow Foundation 4's System.Activities, which Mono lacks and no package serves:
// just what 001_Extensions and its host call. WorkflowInvoker runs one CodeActivity with the
// host's extensions; Persist() collects what each PersistenceParticipant would save with the instance.
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Activities.Persistence;

namespace System.Activities
{
    public abstract class CodeActivity
    {
        protected abstract void Execute(CodeActivityContext context);

        internal void Run(CodeActivityContext context)
        {
            Execute(context);
        }
    }

    public sealed class CodeActivityContext
    {
        internal readonly List<object> Extensions;
        internal readonly Dictionary<object, object> Values = new Dictionary<object, object>();

        internal CodeActivityContext(List<object> extensions)
        {
            Extensions = extensions;
        }

        public T GetExtension<T>() where T : class
        {
            return Extensions.OfType<T>().FirstOrDefault();
        }
    }

    public sealed class InArgument<T>
    {
        readonly T value;

        public InArgument(T value)
        {
            this.value = value;
        }

        public T Get(CodeActivityContext context)
        {
            // The context is ignored and the constructor's value comes back, unlike WF4, where Get
            // reads the value bound in the running activity's environment.
            return value;
        }
    }

    public sealed class OutArgument<T>
    {
        public void Set(CodeActivityContext context, T value)
        {
            context.Values[this] = value;
        }
    }

    public sealed class WorkflowInvoker
    {
        readonly CodeActivity activity;

        public WorkflowInvoker(CodeActivity activity)
        {
            this.activity = activity;
            Extensions = new List<object>();
        }

        public List<object> Extensions { get; private set; }

        // Runs the activity and returns the values of its out-arguments by property name.
        public IDictionary<string, object> Invoke()
        {
            CodeActivityContext context = new CodeActivityContext(Extensions);
            activity.Run(context);
            Dictionary<string, object> outputs = new Dictionary<string, object>();
            foreach (var property in activity.GetType().GetProperties())
            {
                object argument = property.GetValue(activity), value;
                if (argument != null && context.Values.TryGetValue(argument, out value))
                {
                    outputs[property.Name] = value;
                }
            }
            return outputs;
        }

        // What persisting the instance does: the readWriteValues of every participant, for the host to store.
        public IDictionary<XName, object> Persist()
        {
            // WF4's WorkflowInvoker has no such method; there an instance is persisted through
            // WorkflowApplication and an instance store.
            Dictionary<XName, object> values = new Dictionary<XName, object>();
            foreach (PersistenceParticipant participant in Extensions.OfType<PersistenceParticipant>())
            {
                foreach (var value in participant.ReadWriteValues())
                {
                    values[value.Key] = value.Value;
                }
            }
            return values;
        }
    }
}

namespace System.Activities.Persistence
{
    public abstract class PersistenceParticipant
    {
        protected virtual void CollectValues(out IDictionary<XName, object> readWriteValues, out IDictionary<XName, object> writeOnlyValues)
        {
            readWriteValues = new Dictionary<XName, object>();
            writeOnlyValues = null;
        }

        internal IDictionary<XName, object> ReadWriteValues()
        {
            IDictionary<XName, object> readWriteValues, writeOnlyValues;
            // The write-only values are dropped, so Persist keeps read-write values only, whereas
            // a WF4 instance store saves both.
            CollectValues(out readWriteValues, out writeOnlyValues);
            return readWriteValues;
        }
    }
}
