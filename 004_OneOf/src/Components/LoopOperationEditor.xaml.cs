/*
 * Holds a bindable Loop operation for the editor control in a dependency property, so a host can
 * set it directly or through a XAML binding.
 */
using Windows.Foundation;
using Windows.Foundation.Collections;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Navigation;


namespace OneOf.Components
{
	public sealed partial class LoopOperationEditor : UserControl
	{
		public LoopOperationEditor()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// The registration defaults to null, so Operation stays null until a host assigns or binds
		/// a Loop.
		/// </summary>
		public static readonly DependencyProperty OperationProperty =
			DependencyProperty.Register("Operation", typeof(Core.Models.Loop), typeof(LoopOperationEditor), new PropertyMetadata(null));

		public Core.Models.Loop Operation
		{
			get { return (Core.Models.Loop)GetValue(OperationProperty); }
			set { SetValue(OperationProperty, value); }
		}
	}
}
