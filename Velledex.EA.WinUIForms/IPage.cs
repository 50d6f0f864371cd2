using System.Windows.Forms;

namespace Velledex.EA.WinUIForms
{
  /// <summary>
  /// Interface for managing pages during Guided Setup
  /// </summary>
  public interface IPage
  {
    /// <summary>
    /// implement BindingSource FluidBS
    /// </summary>
    BindingSource FluidBS { get; set; }
    
    /// <summary>
    /// implement MainFrame Owner
    /// </summary>
    MainFrame Owner { get; set; }
  }
}
