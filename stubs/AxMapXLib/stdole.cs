// Stand-in for the OLE Automation font (stdole IFontDisp and its StdFont object), which the map
// styles hand out for their label and symbol fonts: the three properties the program sets.
namespace stdole
{
    public interface IFontDisp
    {
        string Name { get; set; }
        decimal Size { get; set; }
        bool Bold { get; set; }
    }

    public class StdFont : IFontDisp
    {
        public StdFont()
        {
            Name = "Arial";
            Size = 9;
        }

        public string Name { get; set; }
        public decimal Size { get; set; }
        public bool Bold { get; set; }
    }
}
