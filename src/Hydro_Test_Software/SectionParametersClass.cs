namespace Hydro_Test_Software
{
    public class SectionParametersClass
    {
    }
}
