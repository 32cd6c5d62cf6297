/*
 * Private enum of action kinds, nested in ComposerForm so only this partial class's code can name
 * it.
 */
using System.Windows.Forms;


namespace BrareVo
{
	public partial class ComposerForm : System.Windows.Forms.Form
	{
		private enum popupActions
		{
			Edit,
			Delete,
			Add,
			MoveUp,
			MoveDown,
			Duplicate,
			DuplicateToOtherPages,
			AddItemAction,
			AddVarAction,
			AddDynamicTextAction,
			AddPath,
			AddRulePath,
			AddOpenPath,
			NamePage,
			ChangePageAmount,
			ExportToDPS,
			ExportToSingleHTML,
			ExportToMultiHTML,

			/// <summary>
			/// No explicit values are assigned, so Edit is 0 and the debug members continue at 18
			/// through 20.
			/// </summary>
			DebugDPS,
			DebugSingleHTML,
			DebugToMultiHTML
		}
	}
}
