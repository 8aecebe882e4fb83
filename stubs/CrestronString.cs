// Stand-in for the control processor's SIMPL+ runtime: a text of bounded length. It reads as a
// string wherever one is wanted, so the modules join and compare it with string literals.
namespace Crestron.Logos.SplusObjects
{
    public class CrestronString
    {
        readonly int capacity;
        string text = "";

        public CrestronString(CrestronStringEncoding encoding, int capacity, SplusObject owner)
        {
            this.capacity = capacity;
        }

        /// <summary>Text past the capacity is cut.</summary>
        public void UpdateValue(string value)
        {
            text = value.Length > capacity ? value.Substring(0, capacity) : value;
        }

        public override string ToString() { return text; }

        public static implicit operator string(CrestronString value) { return value.text; }
    }
}
