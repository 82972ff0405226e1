// Stand-in for DevExpress (not the maker's code). frmSSPImportCityCAD imports this namespace but uses none of
// its types; this placeholder only makes the namespace exist. See README.md.
namespace DevExpress.XtraTreeList.StyleFormatConditions
{
	public class StyleFormatCondition
	{
	}
}
