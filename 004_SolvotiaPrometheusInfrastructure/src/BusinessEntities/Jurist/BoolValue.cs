/*
 * Pairs a bool with a display text, both fixed by the constructor and read-only afterwards.
 * ToString returns only the text, so anything that displays the object shows Description, never
 * Value.
 */
namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist
{
    public class BoolValue
    {
        private string _description;
        private bool _value;

        public string Description
        {
            get { return _description;  }
        }

        public bool Value
        {
            get { return _value;  }
        }

        public BoolValue(bool value,string description)
        {
            _description = description;
            _value = value;
        } 
        public override string ToString()
        {
            return _description;
        }
    }
}
