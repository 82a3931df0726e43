// Stand-in for the DevExpress library (DevExpress.Utils), built on plain Windows Forms.
namespace DevExpress.Utils
{
}
