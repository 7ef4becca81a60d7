// Stand-in for the Game Framework: the typed values kept in an FSM's data.

namespace GameFramework
{
    public abstract class Variable
    {
    }

    public abstract class Variable<T> : Variable
    {
        protected Variable()
        {
        }

        protected Variable(T value)
        {
            Value = value;
        }

        public T Value
        {
            get;
            set;
        }

        public override string ToString()
        {
            return Value != null ? Value.ToString() : "<Null>";
        }
    }
}
