// Stand-in per l'API di licenza di EPPlus 5 (ExcelPackage.LicenseContext, enum LicenseContext):
// EPPlus 4.5.3.3, l'unico servito, non la possiede. Conserva solo il valore impostato.
namespace OfficeOpenXml
{
    public enum LicenseContext
    {
        Commercial,
        NonCommercial
    }

    public static class LicenzaEPPlus
    {
        private static LicenseContext? contesto;

        extension(ExcelPackage)
        {
            public static LicenseContext? LicenseContext
            {
                get { return contesto; }
                set { contesto = value; }
            }
        }
    }
}
