namespace Velledex.EA.WinUIForms
{
  /// <summary>
  /// The view of a primary element block, as the block presenters (FlowPages.PEBlocks) hold it.
  /// BlockBase implements it; the presenters read and write the element, not the view, so it has
  /// no members.
  /// </summary>
  public interface IViewBlock
  {
  }
}
