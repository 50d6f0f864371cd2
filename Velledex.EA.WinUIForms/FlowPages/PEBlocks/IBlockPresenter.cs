/*
 * Presenters for blocks: Init sets up, Update refreshes.
 */
namespace Velledex.EA.WinUIForms.FlowPages.PEBlocks
{
  internal interface IBlockPresenter
  {
    void Init();

    void Update();
  }
}
