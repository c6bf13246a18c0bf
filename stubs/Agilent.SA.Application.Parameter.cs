// Stand-in for the analyzer host framework, which cannot be had: written from the calls in src/.
namespace Agilent.SA.Application.Parameter
{
    public class EnumMemberInfo
    {
        public EnumMemberInfo()
        {
            Enabled = true;
        }

        public bool Enabled { get; set; }
    }
}
