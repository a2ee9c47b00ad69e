#pragma warning disable 1591

namespace OneOf.OneOf_XamlTypeInfo
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 10.0.19041.685")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    internal partial class XamlTypeInfoProvider
    {
        private global::System.Collections.Generic.List<global::Windows.UI.Xaml.Markup.IXamlMetadataProvider> _otherProviders;
        private global::System.Collections.Generic.List<global::Windows.UI.Xaml.Markup.IXamlMetadataProvider> OtherProviders
        {
        	get
        	{
        		if (_otherProviders is null)
        		{
        			global::System.Collections.Generic.List<global::Windows.UI.Xaml.Markup.IXamlMetadataProvider> otherProviders= new global::System.Collections.Generic.List<global::Windows.UI.Xaml.Markup.IXamlMetadataProvider>();
        			
        			global::Windows.UI.Xaml.Markup.IXamlMetadataProvider p;
        			p= new global::Microsoft.Toolkit.Uwp.UI.Controls.Core.Microsoft_Toolkit_Uwp_UI_Controls_Core_XamlTypeInfo.XamlMetaDataProvider() ;
        			otherProviders.Add(p);
        			p= new global::Microsoft.Toolkit.Uwp.UI.Controls.Microsoft_Toolkit_Uwp_UI_Controls_DataGrid_XamlTypeInfo.XamlMetaDataProvider() ;
        			otherProviders.Add(p);
        			p= new global::Microsoft.Toolkit.Uwp.UI.Controls.Input.Microsoft_Toolkit_Uwp_UI_Controls_Input_XamlTypeInfo.XamlMetaDataProvider() ;
        			otherProviders.Add(p);
        			p= new global::Microsoft.Toolkit.Uwp.UI.Controls.Microsoft_Toolkit_Uwp_UI_Controls_Layout_XamlTypeInfo.XamlMetaDataProvider() ;
        			otherProviders.Add(p);
        			p= new global::Microsoft.Toolkit.Uwp.UI.Controls.Microsoft_Toolkit_Uwp_UI_Controls_Markdown_XamlTypeInfo.XamlMetaDataProvider() ;
        			otherProviders.Add(p);
        			p= new global::Microsoft.Toolkit.Uwp.UI.Controls.Media.Microsoft_Toolkit_Uwp_UI_Controls_Media_XamlTypeInfo.XamlMetaDataProvider() ;
        			otherProviders.Add(p);
        			p= new global::Microsoft.UI.Xaml.XamlTypeInfo.XamlControlsXamlMetaDataProvider() ;
        			otherProviders.Add(p);
        			p= new global::OxyPlot.Windows.OxyPlot_Windows10_XamlTypeInfo.XamlMetaDataProvider() ;
        			otherProviders.Add(p);
        			p= new global::ZXing.Net.Mobile.ZXing_Net_Mobile_WindowsUniversal_XamlTypeInfo.XamlMetaDataProvider() ;
        			otherProviders.Add(p);
				
				_otherProviders = otherProviders;
			}
			return _otherProviders;
			}
        }

        private global::Windows.UI.Xaml.Markup.IXamlType CheckOtherMetadataProvidersForName(string typeName)
        {
            global::Windows.UI.Xaml.Markup.IXamlType xamlType=null;
            global::Windows.UI.Xaml.Markup.IXamlType otherXamlType=null;

            foreach (global::Windows.UI.Xaml.Markup.IXamlMetadataProvider p in OtherProviders)
            {
                xamlType = p.GetXamlType(typeName);
                if (xamlType != null)
                {
                    if(xamlType.IsConstructible)
                    {
                        return xamlType;
                    }

                    otherXamlType = xamlType;
                
                }
            }
            return otherXamlType;
        }

        private global::Windows.UI.Xaml.Markup.IXamlType CheckOtherMetadataProvidersForType(global::System.Type type)
        {
            global::Windows.UI.Xaml.Markup.IXamlType xamlType=null;
            global::Windows.UI.Xaml.Markup.IXamlType otherXamlType=null;

            foreach (global::Windows.UI.Xaml.Markup.IXamlMetadataProvider p in OtherProviders)
            {
                xamlType = p.GetXamlType(type);
                if (xamlType != null)
                {
                    if(xamlType.IsConstructible)
                    {
                        return xamlType;
                    }

                    otherXamlType = xamlType;
                                    
                }
            }
            return otherXamlType;
        }
				private object get_0_XamlControlsResources_ControlsResourcesVersion(object instance)
        {
            global::Microsoft.UI.Xaml.Controls.XamlControlsResources that = (global::Microsoft.UI.Xaml.Controls.XamlControlsResources)instance;
            return that.ControlsResourcesVersion;
        }
        private void set_0_XamlControlsResources_ControlsResourcesVersion(object instance, object Value)
        {
            global::Microsoft.UI.Xaml.Controls.XamlControlsResources that = (global::Microsoft.UI.Xaml.Controls.XamlControlsResources)instance;
            that.ControlsResourcesVersion = (global::Microsoft.UI.Xaml.Controls.ControlsResourcesVersion)Value;
        }
private object get_1_NumberBox_Maximum(object instance)
        {
            global::Microsoft.UI.Xaml.Controls.NumberBox that = (global::Microsoft.UI.Xaml.Controls.NumberBox)instance;
            return that.Maximum;
        }
        private void set_1_NumberBox_Maximum(object instance, object Value)
        {
            global::Microsoft.UI.Xaml.Controls.NumberBox that = (global::Microsoft.UI.Xaml.Controls.NumberBox)instance;
            that.Maximum = (double)Value;
        }
private object get_2_NumberBox_Minimum(object instance)
        {
            global::Microsoft.UI.Xaml.Controls.NumberBox that = (global::Microsoft.UI.Xaml.Controls.NumberBox)instance;
            return that.Minimum;
        }
        private void set_2_NumberBox_Minimum(object instance, object Value)
        {
            global::Microsoft.UI.Xaml.Controls.NumberBox that = (global::Microsoft.UI.Xaml.Controls.NumberBox)instance;
            that.Minimum = (double)Value;
        }
private object get_3_NumberBox_NumberFormatter(object instance)
        {
            global::Microsoft.UI.Xaml.Controls.NumberBox that = (global::Microsoft.UI.Xaml.Controls.NumberBox)instance;
            return that.NumberFormatter;
        }
        private void set_3_NumberBox_NumberFormatter(object instance, object Value)
        {
            global::Microsoft.UI.Xaml.Controls.NumberBox that = (global::Microsoft.UI.Xaml.Controls.NumberBox)instance;
            that.NumberFormatter = (global::Windows.Globalization.NumberFormatting.INumberFormatter2)Value;
        }
private object get_4_NumberBox_SpinButtonPlacementMode(object instance)
        {
            global::Microsoft.UI.Xaml.Controls.NumberBox that = (global::Microsoft.UI.Xaml.Controls.NumberBox)instance;
            return that.SpinButtonPlacementMode;
        }
        private void set_4_NumberBox_SpinButtonPlacementMode(object instance, object Value)
        {
            global::Microsoft.UI.Xaml.Controls.NumberBox that = (global::Microsoft.UI.Xaml.Controls.NumberBox)instance;
            that.SpinButtonPlacementMode = (global::Microsoft.UI.Xaml.Controls.NumberBoxSpinButtonPlacementMode)Value;
        }
private object get_5_NumberBox_Value(object instance)
        {
            global::Microsoft.UI.Xaml.Controls.NumberBox that = (global::Microsoft.UI.Xaml.Controls.NumberBox)instance;
            return that.Value;
        }
        private void set_5_NumberBox_Value(object instance, object Value)
        {
            global::Microsoft.UI.Xaml.Controls.NumberBox that = (global::Microsoft.UI.Xaml.Controls.NumberBox)instance;
            that.Value = (double)Value;
        }
private object get_6_NumberBox_ValidationMode(object instance)
        {
            global::Microsoft.UI.Xaml.Controls.NumberBox that = (global::Microsoft.UI.Xaml.Controls.NumberBox)instance;
            return that.ValidationMode;
        }
        private void set_6_NumberBox_ValidationMode(object instance, object Value)
        {
            global::Microsoft.UI.Xaml.Controls.NumberBox that = (global::Microsoft.UI.Xaml.Controls.NumberBox)instance;
            that.ValidationMode = (global::Microsoft.UI.Xaml.Controls.NumberBoxValidationMode)Value;
        }
private object get_7_NumberBox_TextReadingOrder(object instance)
        {
            global::Microsoft.UI.Xaml.Controls.NumberBox that = (global::Microsoft.UI.Xaml.Controls.NumberBox)instance;
            return that.TextReadingOrder;
        }
        private void set_7_NumberBox_TextReadingOrder(object instance, object Value)
        {
            global::Microsoft.UI.Xaml.Controls.NumberBox that = (global::Microsoft.UI.Xaml.Controls.NumberBox)instance;
            that.TextReadingOrder = (global::Windows.UI.Xaml.TextReadingOrder)Value;
        }
private object get_8_NumberBox_Text(object instance)
        {
            global::Microsoft.UI.Xaml.Controls.NumberBox that = (global::Microsoft.UI.Xaml.Controls.NumberBox)instance;
            return that.Text;
        }
        private void set_8_NumberBox_Text(object instance, object Value)
        {
            global::Microsoft.UI.Xaml.Controls.NumberBox that = (global::Microsoft.UI.Xaml.Controls.NumberBox)instance;
            that.Text = (string)Value;
        }
private object get_9_NumberBox_SmallChange(object instance)
        {
            global::Microsoft.UI.Xaml.Controls.NumberBox that = (global::Microsoft.UI.Xaml.Controls.NumberBox)instance;
            return that.SmallChange;
        }
        private void set_9_NumberBox_SmallChange(object instance, object Value)
        {
            global::Microsoft.UI.Xaml.Controls.NumberBox that = (global::Microsoft.UI.Xaml.Controls.NumberBox)instance;
            that.SmallChange = (double)Value;
        }
private object get_10_NumberBox_SelectionHighlightColor(object instance)
        {
            global::Microsoft.UI.Xaml.Controls.NumberBox that = (global::Microsoft.UI.Xaml.Controls.NumberBox)instance;
            return that.SelectionHighlightColor;
        }
        private void set_10_NumberBox_SelectionHighlightColor(object instance, object Value)
        {
            global::Microsoft.UI.Xaml.Controls.NumberBox that = (global::Microsoft.UI.Xaml.Controls.NumberBox)instance;
            that.SelectionHighlightColor = (global::Windows.UI.Xaml.Media.SolidColorBrush)Value;
        }
private object get_11_NumberBox_SelectionFlyout(object instance)
        {
            global::Microsoft.UI.Xaml.Controls.NumberBox that = (global::Microsoft.UI.Xaml.Controls.NumberBox)instance;
            return that.SelectionFlyout;
        }
        private void set_11_NumberBox_SelectionFlyout(object instance, object Value)
        {
            global::Microsoft.UI.Xaml.Controls.NumberBox that = (global::Microsoft.UI.Xaml.Controls.NumberBox)instance;
            that.SelectionFlyout = (global::Windows.UI.Xaml.Controls.Primitives.FlyoutBase)Value;
        }
private object get_12_NumberBox_PreventKeyboardDisplayOnProgrammaticFocus(object instance)
        {
            global::Microsoft.UI.Xaml.Controls.NumberBox that = (global::Microsoft.UI.Xaml.Controls.NumberBox)instance;
            return that.PreventKeyboardDisplayOnProgrammaticFocus;
        }
        private void set_12_NumberBox_PreventKeyboardDisplayOnProgrammaticFocus(object instance, object Value)
        {
            global::Microsoft.UI.Xaml.Controls.NumberBox that = (global::Microsoft.UI.Xaml.Controls.NumberBox)instance;
            that.PreventKeyboardDisplayOnProgrammaticFocus = (bool)Value;
        }
private object get_13_NumberBox_PlaceholderText(object instance)
        {
            global::Microsoft.UI.Xaml.Controls.NumberBox that = (global::Microsoft.UI.Xaml.Controls.NumberBox)instance;
            return that.PlaceholderText;
        }
        private void set_13_NumberBox_PlaceholderText(object instance, object Value)
        {
            global::Microsoft.UI.Xaml.Controls.NumberBox that = (global::Microsoft.UI.Xaml.Controls.NumberBox)instance;
            that.PlaceholderText = (string)Value;
        }
private object get_14_NumberBox_LargeChange(object instance)
        {
            global::Microsoft.UI.Xaml.Controls.NumberBox that = (global::Microsoft.UI.Xaml.Controls.NumberBox)instance;
            return that.LargeChange;
        }
        private void set_14_NumberBox_LargeChange(object instance, object Value)
        {
            global::Microsoft.UI.Xaml.Controls.NumberBox that = (global::Microsoft.UI.Xaml.Controls.NumberBox)instance;
            that.LargeChange = (double)Value;
        }
private object get_15_NumberBox_IsWrapEnabled(object instance)
        {
            global::Microsoft.UI.Xaml.Controls.NumberBox that = (global::Microsoft.UI.Xaml.Controls.NumberBox)instance;
            return that.IsWrapEnabled;
        }
        private void set_15_NumberBox_IsWrapEnabled(object instance, object Value)
        {
            global::Microsoft.UI.Xaml.Controls.NumberBox that = (global::Microsoft.UI.Xaml.Controls.NumberBox)instance;
            that.IsWrapEnabled = (bool)Value;
        }
private object get_16_NumberBox_HeaderTemplate(object instance)
        {
            global::Microsoft.UI.Xaml.Controls.NumberBox that = (global::Microsoft.UI.Xaml.Controls.NumberBox)instance;
            return that.HeaderTemplate;
        }
        private void set_16_NumberBox_HeaderTemplate(object instance, object Value)
        {
            global::Microsoft.UI.Xaml.Controls.NumberBox that = (global::Microsoft.UI.Xaml.Controls.NumberBox)instance;
            that.HeaderTemplate = (global::Windows.UI.Xaml.DataTemplate)Value;
        }
private object get_17_NumberBox_Header(object instance)
        {
            global::Microsoft.UI.Xaml.Controls.NumberBox that = (global::Microsoft.UI.Xaml.Controls.NumberBox)instance;
            return that.Header;
        }
        private void set_17_NumberBox_Header(object instance, object Value)
        {
            global::Microsoft.UI.Xaml.Controls.NumberBox that = (global::Microsoft.UI.Xaml.Controls.NumberBox)instance;
            that.Header = (object)Value;
        }
private object get_18_NumberBox_Description(object instance)
        {
            global::Microsoft.UI.Xaml.Controls.NumberBox that = (global::Microsoft.UI.Xaml.Controls.NumberBox)instance;
            return that.Description;
        }
        private void set_18_NumberBox_Description(object instance, object Value)
        {
            global::Microsoft.UI.Xaml.Controls.NumberBox that = (global::Microsoft.UI.Xaml.Controls.NumberBox)instance;
            that.Description = (object)Value;
        }
private object get_19_NumberBox_AcceptsExpression(object instance)
        {
            global::Microsoft.UI.Xaml.Controls.NumberBox that = (global::Microsoft.UI.Xaml.Controls.NumberBox)instance;
            return that.AcceptsExpression;
        }
        private void set_19_NumberBox_AcceptsExpression(object instance, object Value)
        {
            global::Microsoft.UI.Xaml.Controls.NumberBox that = (global::Microsoft.UI.Xaml.Controls.NumberBox)instance;
            that.AcceptsExpression = (bool)Value;
        }
				private object get_20_ContinuousOperationEditor_Operation(object instance)
        {
            global::OneOf.Components.ContinuousOperationEditor that = (global::OneOf.Components.ContinuousOperationEditor)instance;
            return that.Operation;
        }
        private void set_20_ContinuousOperationEditor_Operation(object instance, object Value)
        {
            global::OneOf.Components.ContinuousOperationEditor that = (global::OneOf.Components.ContinuousOperationEditor)instance;
            that.Operation = (global::OneOf.Core.Models.ContinuousOperation)Value;
        }
				private object get_21_ContinuousOperationEditor_MovementSpeeds(object instance)
        {
            global::OneOf.Components.ContinuousOperationEditor that = (global::OneOf.Components.ContinuousOperationEditor)instance;
            return that.MovementSpeeds;
        }
        private void set_21_ContinuousOperationEditor_MovementSpeeds(object instance, object Value)
        {
            global::OneOf.Components.ContinuousOperationEditor that = (global::OneOf.Components.ContinuousOperationEditor)instance;
            that.MovementSpeeds = (global::System.Collections.Generic.List<global::CommunicationApi.Enums.MovementSpeed>)Value;
        }
				private object get_22_ContinuousOperationEditor_AlphaModes(object instance)
        {
            global::OneOf.Components.ContinuousOperationEditor that = (global::OneOf.Components.ContinuousOperationEditor)instance;
            return that.AlphaModes;
        }
        private void set_22_ContinuousOperationEditor_AlphaModes(object instance, object Value)
        {
            global::OneOf.Components.ContinuousOperationEditor that = (global::OneOf.Components.ContinuousOperationEditor)instance;
            that.AlphaModes = (global::System.Collections.Generic.List<global::OneOf.Core.Models.AlphaMode>)Value;
        }
				private object get_23_WindowSizeHelper_IsFullScreenMode(object instance)
        {
            global::OneOf.Helpers.WindowSizeHelper that = (global::OneOf.Helpers.WindowSizeHelper)instance;
            return that.IsFullScreenMode;
        }
        private void set_23_WindowSizeHelper_IsFullScreenMode(object instance, object Value)
        {
            global::OneOf.Helpers.WindowSizeHelper that = (global::OneOf.Helpers.WindowSizeHelper)instance;
            that.IsFullScreenMode = (bool)Value;
        }
				private object get_24_LastValueToForegroundConverter_ErrorColor(object instance)
        {
            global::OneOf.Helpers.LastValueToForegroundConverter that = (global::OneOf.Helpers.LastValueToForegroundConverter)instance;
            return that.ErrorColor;
        }
        private void set_24_LastValueToForegroundConverter_ErrorColor(object instance, object Value)
        {
            global::OneOf.Helpers.LastValueToForegroundConverter that = (global::OneOf.Helpers.LastValueToForegroundConverter)instance;
            that.ErrorColor = (global::Windows.UI.Xaml.Media.SolidColorBrush)Value;
        }
private object get_25_LastValueToForegroundConverter_DefaultColor(object instance)
        {
            global::OneOf.Helpers.LastValueToForegroundConverter that = (global::OneOf.Helpers.LastValueToForegroundConverter)instance;
            return that.DefaultColor;
        }
        private void set_25_LastValueToForegroundConverter_DefaultColor(object instance, object Value)
        {
            global::OneOf.Helpers.LastValueToForegroundConverter that = (global::OneOf.Helpers.LastValueToForegroundConverter)instance;
            that.DefaultColor = (global::Windows.UI.Xaml.Media.SolidColorBrush)Value;
        }
				private object get_26_OperationTemplateSelector_ContinuousRotationOperationDataTemplate(object instance)
        {
            global::OneOf.Helpers.OperationTemplateSelector that = (global::OneOf.Helpers.OperationTemplateSelector)instance;
            return that.ContinuousRotationOperationDataTemplate;
        }
        private void set_26_OperationTemplateSelector_ContinuousRotationOperationDataTemplate(object instance, object Value)
        {
            global::OneOf.Helpers.OperationTemplateSelector that = (global::OneOf.Helpers.OperationTemplateSelector)instance;
            that.ContinuousRotationOperationDataTemplate = (global::Windows.UI.Xaml.DataTemplate)Value;
        }
private object get_27_OperationTemplateSelector_DemagDataTemplate(object instance)
        {
            global::OneOf.Helpers.OperationTemplateSelector that = (global::OneOf.Helpers.OperationTemplateSelector)instance;
            return that.DemagDataTemplate;
        }
        private void set_27_OperationTemplateSelector_DemagDataTemplate(object instance, object Value)
        {
            global::OneOf.Helpers.OperationTemplateSelector that = (global::OneOf.Helpers.OperationTemplateSelector)instance;
            that.DemagDataTemplate = (global::Windows.UI.Xaml.DataTemplate)Value;
        }
private object get_28_OperationTemplateSelector_LoopDataTemplate(object instance)
        {
            global::OneOf.Helpers.OperationTemplateSelector that = (global::OneOf.Helpers.OperationTemplateSelector)instance;
            return that.LoopDataTemplate;
        }
        private void set_28_OperationTemplateSelector_LoopDataTemplate(object instance, object Value)
        {
            global::OneOf.Helpers.OperationTemplateSelector that = (global::OneOf.Helpers.OperationTemplateSelector)instance;
            that.LoopDataTemplate = (global::Windows.UI.Xaml.DataTemplate)Value;
        }
private object get_29_OperationTemplateSelector_StaticOperationDataTemplate(object instance)
        {
            global::OneOf.Helpers.OperationTemplateSelector that = (global::OneOf.Helpers.OperationTemplateSelector)instance;
            return that.StaticOperationDataTemplate;
        }
        private void set_29_OperationTemplateSelector_StaticOperationDataTemplate(object instance, object Value)
        {
            global::OneOf.Helpers.OperationTemplateSelector that = (global::OneOf.Helpers.OperationTemplateSelector)instance;
            that.StaticOperationDataTemplate = (global::Windows.UI.Xaml.DataTemplate)Value;
        }
private object get_30_OperationTemplateSelector_MM2000DemagDataTemplate(object instance)
        {
            global::OneOf.Helpers.OperationTemplateSelector that = (global::OneOf.Helpers.OperationTemplateSelector)instance;
            return that.MM2000DemagDataTemplate;
        }
        private void set_30_OperationTemplateSelector_MM2000DemagDataTemplate(object instance, object Value)
        {
            global::OneOf.Helpers.OperationTemplateSelector that = (global::OneOf.Helpers.OperationTemplateSelector)instance;
            that.MM2000DemagDataTemplate = (global::Windows.UI.Xaml.DataTemplate)Value;
        }
private object get_31_OperationTemplateSelector_MM2000MagDataTemplate(object instance)
        {
            global::OneOf.Helpers.OperationTemplateSelector that = (global::OneOf.Helpers.OperationTemplateSelector)instance;
            return that.MM2000MagDataTemplate;
        }
        private void set_31_OperationTemplateSelector_MM2000MagDataTemplate(object instance, object Value)
        {
            global::OneOf.Helpers.OperationTemplateSelector that = (global::OneOf.Helpers.OperationTemplateSelector)instance;
            that.MM2000MagDataTemplate = (global::Windows.UI.Xaml.DataTemplate)Value;
        }
private object get_32_OperationTemplateSelector_MM2000MagMeasureDataTemplate(object instance)
        {
            global::OneOf.Helpers.OperationTemplateSelector that = (global::OneOf.Helpers.OperationTemplateSelector)instance;
            return that.MM2000MagMeasureDataTemplate;
        }
        private void set_32_OperationTemplateSelector_MM2000MagMeasureDataTemplate(object instance, object Value)
        {
            global::OneOf.Helpers.OperationTemplateSelector that = (global::OneOf.Helpers.OperationTemplateSelector)instance;
            that.MM2000MagMeasureDataTemplate = (global::Windows.UI.Xaml.DataTemplate)Value;
        }
				private object get_33_OperationTemplateSelector_MM2000WatchPlacementDataTemplate(object instance)
        {
            global::OneOf.Helpers.OperationTemplateSelector that = (global::OneOf.Helpers.OperationTemplateSelector)instance;
            return that.MM2000WatchPlacementDataTemplate;
        }
        private void set_33_OperationTemplateSelector_MM2000WatchPlacementDataTemplate(object instance, object Value)
        {
            global::OneOf.Helpers.OperationTemplateSelector that = (global::OneOf.Helpers.OperationTemplateSelector)instance;
            that.MM2000WatchPlacementDataTemplate = (global::Windows.UI.Xaml.DataTemplate)Value;
        }
private object get_34_OperationTemplateSelector_MM2000PauseDataTemplate(object instance)
        {
            global::OneOf.Helpers.OperationTemplateSelector that = (global::OneOf.Helpers.OperationTemplateSelector)instance;
            return that.MM2000PauseDataTemplate;
        }
        private void set_34_OperationTemplateSelector_MM2000PauseDataTemplate(object instance, object Value)
        {
            global::OneOf.Helpers.OperationTemplateSelector that = (global::OneOf.Helpers.OperationTemplateSelector)instance;
            that.MM2000PauseDataTemplate = (global::Windows.UI.Xaml.DataTemplate)Value;
        }
private object get_35_OperationTemplateSelector_ResetMeasurementDataTemplate(object instance)
        {
            global::OneOf.Helpers.OperationTemplateSelector that = (global::OneOf.Helpers.OperationTemplateSelector)instance;
            return that.ResetMeasurementDataTemplate;
        }
        private void set_35_OperationTemplateSelector_ResetMeasurementDataTemplate(object instance, object Value)
        {
            global::OneOf.Helpers.OperationTemplateSelector that = (global::OneOf.Helpers.OperationTemplateSelector)instance;
            that.ResetMeasurementDataTemplate = (global::Windows.UI.Xaml.DataTemplate)Value;
        }
private object get_36_OperationTemplateSelector_SequenceDataTemplate(object instance)
        {
            global::OneOf.Helpers.OperationTemplateSelector that = (global::OneOf.Helpers.OperationTemplateSelector)instance;
            return that.SequenceDataTemplate;
        }
        private void set_36_OperationTemplateSelector_SequenceDataTemplate(object instance, object Value)
        {
            global::OneOf.Helpers.OperationTemplateSelector that = (global::OneOf.Helpers.OperationTemplateSelector)instance;
            that.SequenceDataTemplate = (global::Windows.UI.Xaml.DataTemplate)Value;
        }
				private object get_37_OperationControl_Title(object instance)
        {
            global::OneOf.Components.OperationControl that = (global::OneOf.Components.OperationControl)instance;
            return that.Title;
        }
        private void set_37_OperationControl_Title(object instance, object Value)
        {
            global::OneOf.Components.OperationControl that = (global::OneOf.Components.OperationControl)instance;
            that.Title = (string)Value;
        }
private object get_38_OperationControl_Depth(object instance)
        {
            global::OneOf.Components.OperationControl that = (global::OneOf.Components.OperationControl)instance;
            return that.Depth;
        }
        private void set_38_OperationControl_Depth(object instance, object Value)
        {
            global::OneOf.Components.OperationControl that = (global::OneOf.Components.OperationControl)instance;
            that.Depth = (int)Value;
        }
private object get_39_OperationControl_Index(object instance)
        {
            global::OneOf.Components.OperationControl that = (global::OneOf.Components.OperationControl)instance;
            return that.Index;
        }
        private void set_39_OperationControl_Index(object instance, object Value)
        {
            global::OneOf.Components.OperationControl that = (global::OneOf.Components.OperationControl)instance;
            that.Index = (int)Value;
        }
private object get_40_OperationControl_IsInfinite(object instance)
        {
            global::OneOf.Components.OperationControl that = (global::OneOf.Components.OperationControl)instance;
            return that.IsInfinite;
        }
        private void set_40_OperationControl_IsInfinite(object instance, object Value)
        {
            global::OneOf.Components.OperationControl that = (global::OneOf.Components.OperationControl)instance;
            that.IsInfinite = (bool)Value;
        }
private object get_41_OperationControl_Duration(object instance)
        {
            global::OneOf.Components.OperationControl that = (global::OneOf.Components.OperationControl)instance;
            return that.Duration;
        }
        private void set_41_OperationControl_Duration(object instance, object Value)
        {
            global::OneOf.Components.OperationControl that = (global::OneOf.Components.OperationControl)instance;
            that.Duration = (int)Value;
        }
private object get_42_OperationControl_NodeMargin(object instance)
        {
            global::OneOf.Components.OperationControl that = (global::OneOf.Components.OperationControl)instance;
            return that.NodeMargin;
        }
        private void set_42_OperationControl_NodeMargin(object instance, object Value)
        {
            global::OneOf.Components.OperationControl that = (global::OneOf.Components.OperationControl)instance;
            that.NodeMargin = (global::Windows.UI.Xaml.Thickness)Value;
        }
private object get_43_DockPanel_LastChildFill(object instance)
        {
            global::Microsoft.Toolkit.Uwp.UI.Controls.DockPanel that = (global::Microsoft.Toolkit.Uwp.UI.Controls.DockPanel)instance;
            return that.LastChildFill;
        }
        private void set_43_DockPanel_LastChildFill(object instance, object Value)
        {
            global::Microsoft.Toolkit.Uwp.UI.Controls.DockPanel that = (global::Microsoft.Toolkit.Uwp.UI.Controls.DockPanel)instance;
            that.LastChildFill = (bool)Value;
        }
private object get_44_DockPanel_Padding(object instance)
        {
            global::Microsoft.Toolkit.Uwp.UI.Controls.DockPanel that = (global::Microsoft.Toolkit.Uwp.UI.Controls.DockPanel)instance;
            return that.Padding;
        }
        private void set_44_DockPanel_Padding(object instance, object Value)
        {
            global::Microsoft.Toolkit.Uwp.UI.Controls.DockPanel that = (global::Microsoft.Toolkit.Uwp.UI.Controls.DockPanel)instance;
            that.Padding = (global::Windows.UI.Xaml.Thickness)Value;
        }
private object get_45_DockPanel_Dock(object instance)
        {
            return global::Microsoft.Toolkit.Uwp.UI.Controls.DockPanel.GetDock((global::Windows.UI.Xaml.FrameworkElement)instance);
        }
        private void set_45_DockPanel_Dock(object instance, object Value)
        {
            global::Microsoft.Toolkit.Uwp.UI.Controls.DockPanel.SetDock((global::Windows.UI.Xaml.FrameworkElement)instance, (global::Microsoft.Toolkit.Uwp.UI.Controls.Dock)Value);
        }
private object get_46_UniformGrid_Rows(object instance)
        {
            global::Microsoft.Toolkit.Uwp.UI.Controls.UniformGrid that = (global::Microsoft.Toolkit.Uwp.UI.Controls.UniformGrid)instance;
            return that.Rows;
        }
        private void set_46_UniformGrid_Rows(object instance, object Value)
        {
            global::Microsoft.Toolkit.Uwp.UI.Controls.UniformGrid that = (global::Microsoft.Toolkit.Uwp.UI.Controls.UniformGrid)instance;
            that.Rows = (int)Value;
        }
				private object get_47_UniformGrid_Orientation(object instance)
        {
            global::Microsoft.Toolkit.Uwp.UI.Controls.UniformGrid that = (global::Microsoft.Toolkit.Uwp.UI.Controls.UniformGrid)instance;
            return that.Orientation;
        }
        private void set_47_UniformGrid_Orientation(object instance, object Value)
        {
            global::Microsoft.Toolkit.Uwp.UI.Controls.UniformGrid that = (global::Microsoft.Toolkit.Uwp.UI.Controls.UniformGrid)instance;
            that.Orientation = (global::Windows.UI.Xaml.Controls.Orientation)Value;
        }
private object get_48_UniformGrid_Columns(object instance)
        {
            global::Microsoft.Toolkit.Uwp.UI.Controls.UniformGrid that = (global::Microsoft.Toolkit.Uwp.UI.Controls.UniformGrid)instance;
            return that.Columns;
        }
        private void set_48_UniformGrid_Columns(object instance, object Value)
        {
            global::Microsoft.Toolkit.Uwp.UI.Controls.UniformGrid that = (global::Microsoft.Toolkit.Uwp.UI.Controls.UniformGrid)instance;
            that.Columns = (int)Value;
        }
private object get_49_UniformGrid_FirstColumn(object instance)
        {
            global::Microsoft.Toolkit.Uwp.UI.Controls.UniformGrid that = (global::Microsoft.Toolkit.Uwp.UI.Controls.UniformGrid)instance;
            return that.FirstColumn;
        }
        private void set_49_UniformGrid_FirstColumn(object instance, object Value)
        {
            global::Microsoft.Toolkit.Uwp.UI.Controls.UniformGrid that = (global::Microsoft.Toolkit.Uwp.UI.Controls.UniformGrid)instance;
            that.FirstColumn = (int)Value;
        }
private object get_50_UniformGrid_AutoLayout(object instance)
        {
            return global::Microsoft.Toolkit.Uwp.UI.Controls.UniformGrid.GetAutoLayout((global::Windows.UI.Xaml.FrameworkElement)instance);
        }
        private void set_50_UniformGrid_AutoLayout(object instance, object Value)
        {
            global::Microsoft.Toolkit.Uwp.UI.Controls.UniformGrid.SetAutoLayout((global::Windows.UI.Xaml.FrameworkElement)instance, (System.Nullable< System.Boolean >)Value);
        }
				private object get_51_RadarChartView_Measurement(object instance)
        {
            global::OneOf.Components.RadarChartView that = (global::OneOf.Components.RadarChartView)instance;
            return that.Measurement;
        }
        private void set_51_RadarChartView_Measurement(object instance, object Value)
        {
            global::OneOf.Components.RadarChartView that = (global::OneOf.Components.RadarChartView)instance;
            that.Measurement = (global::OneOf.Core.Models.Measurement)Value;
        }
				private object get_52_TicTacGraph_ScopeForeground(object instance)
        {
            global::OneOf.Components.TicTacGraph that = (global::OneOf.Components.TicTacGraph)instance;
            return that.ScopeForeground;
        }
        private void set_52_TicTacGraph_ScopeForeground(object instance, object Value)
        {
            global::OneOf.Components.TicTacGraph that = (global::OneOf.Components.TicTacGraph)instance;
            that.ScopeForeground = (global::Windows.UI.Color)Value;
        }
private object get_53_TicTacGraph_Device(object instance)
        {
            global::OneOf.Components.TicTacGraph that = (global::OneOf.Components.TicTacGraph)instance;
            return that.Device;
        }
        private void set_53_TicTacGraph_Device(object instance, object Value)
        {
            global::OneOf.Components.TicTacGraph that = (global::OneOf.Components.TicTacGraph)instance;
            that.Device = (global::OneOf.Core.Models.AccousticDevice)Value;
        }
private object get_54_TicTacGraph_MajorTicTacPlot(object instance)
        {
            global::OneOf.Components.TicTacGraph that = (global::OneOf.Components.TicTacGraph)instance;
            return that.MajorTicTacPlot;
        }
        private void set_54_TicTacGraph_MajorTicTacPlot(object instance, object Value)
        {
            global::OneOf.Components.TicTacGraph that = (global::OneOf.Components.TicTacGraph)instance;
            that.MajorTicTacPlot = (global::OneOf.Components.TicTacPlot)Value;
        }
private object get_55_TicTacGraph_TicTacPlotDialUp(object instance)
        {
            global::OneOf.Components.TicTacGraph that = (global::OneOf.Components.TicTacGraph)instance;
            return that.TicTacPlotDialUp;
        }
        private void set_55_TicTacGraph_TicTacPlotDialUp(object instance, object Value)
        {
            global::OneOf.Components.TicTacGraph that = (global::OneOf.Components.TicTacGraph)instance;
            that.TicTacPlotDialUp = (global::OneOf.Components.TicTacPlot)Value;
        }
private object get_56_TicTacGraph_TicTacPlotDialDown(object instance)
        {
            global::OneOf.Components.TicTacGraph that = (global::OneOf.Components.TicTacGraph)instance;
            return that.TicTacPlotDialDown;
        }
        private void set_56_TicTacGraph_TicTacPlotDialDown(object instance, object Value)
        {
            global::OneOf.Components.TicTacGraph that = (global::OneOf.Components.TicTacGraph)instance;
            that.TicTacPlotDialDown = (global::OneOf.Components.TicTacPlot)Value;
        }
private object get_57_TicTacGraph_TicTacPlotSixUp(object instance)
        {
            global::OneOf.Components.TicTacGraph that = (global::OneOf.Components.TicTacGraph)instance;
            return that.TicTacPlotSixUp;
        }
        private void set_57_TicTacGraph_TicTacPlotSixUp(object instance, object Value)
        {
            global::OneOf.Components.TicTacGraph that = (global::OneOf.Components.TicTacGraph)instance;
            that.TicTacPlotSixUp = (global::OneOf.Components.TicTacPlot)Value;
        }
private object get_58_TicTacGraph_TicTacPlotNineUp(object instance)
        {
            global::OneOf.Components.TicTacGraph that = (global::OneOf.Components.TicTacGraph)instance;
            return that.TicTacPlotNineUp;
        }
        private void set_58_TicTacGraph_TicTacPlotNineUp(object instance, object Value)
        {
            global::OneOf.Components.TicTacGraph that = (global::OneOf.Components.TicTacGraph)instance;
            that.TicTacPlotNineUp = (global::OneOf.Components.TicTacPlot)Value;
        }
private object get_59_TicTacGraph_TicTacPlotThreeUp(object instance)
        {
            global::OneOf.Components.TicTacGraph that = (global::OneOf.Components.TicTacGraph)instance;
            return that.TicTacPlotThreeUp;
        }
        private void set_59_TicTacGraph_TicTacPlotThreeUp(object instance, object Value)
        {
            global::OneOf.Components.TicTacGraph that = (global::OneOf.Components.TicTacGraph)instance;
            that.TicTacPlotThreeUp = (global::OneOf.Components.TicTacPlot)Value;
        }
private object get_60_TicTacGraph_TicTacPlotTwelveUp(object instance)
        {
            global::OneOf.Components.TicTacGraph that = (global::OneOf.Components.TicTacGraph)instance;
            return that.TicTacPlotTwelveUp;
        }
        private void set_60_TicTacGraph_TicTacPlotTwelveUp(object instance, object Value)
        {
            global::OneOf.Components.TicTacGraph that = (global::OneOf.Components.TicTacGraph)instance;
            that.TicTacPlotTwelveUp = (global::OneOf.Components.TicTacPlot)Value;
        }
private object get_61_TicTacGraph_TicTacPlotNotStandard(object instance)
        {
            global::OneOf.Components.TicTacGraph that = (global::OneOf.Components.TicTacGraph)instance;
            return that.TicTacPlotNotStandard;
        }
        private void set_61_TicTacGraph_TicTacPlotNotStandard(object instance, object Value)
        {
            global::OneOf.Components.TicTacGraph that = (global::OneOf.Components.TicTacGraph)instance;
            that.TicTacPlotNotStandard = (global::OneOf.Components.TicTacPlot)Value;
        }
private object get_62_TicTacGraph_StandardViewActivated(object instance)
        {
            global::OneOf.Components.TicTacGraph that = (global::OneOf.Components.TicTacGraph)instance;
            return that.StandardViewActivated;
        }
        private void set_62_TicTacGraph_StandardViewActivated(object instance, object Value)
        {
            global::OneOf.Components.TicTacGraph that = (global::OneOf.Components.TicTacGraph)instance;
            that.StandardViewActivated = (bool)Value;
        }
private object get_63_TicTacGraph_AcceptRefresh(object instance)
        {
            global::OneOf.Components.TicTacGraph that = (global::OneOf.Components.TicTacGraph)instance;
            return that.AcceptRefresh;
        }
        private void set_63_TicTacGraph_AcceptRefresh(object instance, object Value)
        {
            global::OneOf.Components.TicTacGraph that = (global::OneOf.Components.TicTacGraph)instance;
            that.AcceptRefresh = (bool)Value;
        }
				private object get_64_HistoryControl_Measurement(object instance)
        {
            global::OneOf.Views.HistoryControl that = (global::OneOf.Views.HistoryControl)instance;
            return that.Measurement;
        }
        private void set_64_HistoryControl_Measurement(object instance, object Value)
        {
            global::OneOf.Views.HistoryControl that = (global::OneOf.Views.HistoryControl)instance;
            that.Measurement = (global::OneOf.Core.Models.Measurement)Value;
        }
private object get_65_HistoryControl_PlotController(object instance)
        {
            global::OneOf.Views.HistoryControl that = (global::OneOf.Views.HistoryControl)instance;
            return that.PlotController;
        }
        private void set_65_HistoryControl_PlotController(object instance, object Value)
        {
            global::OneOf.Views.HistoryControl that = (global::OneOf.Views.HistoryControl)instance;
            that.PlotController = (global::OxyPlot.PlotController)Value;
        }
private object get_66_HistoryControl_HasMaData(object instance)
        {
            global::OneOf.Views.HistoryControl that = (global::OneOf.Views.HistoryControl)instance;
            return that.HasMaData;
        }
        private void set_66_HistoryControl_HasMaData(object instance, object Value)
        {
            global::OneOf.Views.HistoryControl that = (global::OneOf.Views.HistoryControl)instance;
            that.HasMaData = (bool)Value;
        }
private object get_67_HistoryControl_DisplayOnlyMag(object instance)
        {
            global::OneOf.Views.HistoryControl that = (global::OneOf.Views.HistoryControl)instance;
            return that.DisplayOnlyMag;
        }
        private void set_67_HistoryControl_DisplayOnlyMag(object instance, object Value)
        {
            global::OneOf.Views.HistoryControl that = (global::OneOf.Views.HistoryControl)instance;
            that.DisplayOnlyMag = (bool)Value;
        }
				private object get_68_ScopeGraph_Device(object instance)
        {
            global::OneOf.Components.ScopeGraph that = (global::OneOf.Components.ScopeGraph)instance;
            return that.Device;
        }
        private void set_68_ScopeGraph_Device(object instance, object Value)
        {
            global::OneOf.Components.ScopeGraph that = (global::OneOf.Components.ScopeGraph)instance;
            that.Device = (global::OneOf.Core.Models.AccousticDevice)Value;
        }
private object get_69_ScopeGraph_Data(object instance)
        {
            global::OneOf.Components.ScopeGraph that = (global::OneOf.Components.ScopeGraph)instance;
            return that.Data;
        }
        private void set_69_ScopeGraph_Data(object instance, object Value)
        {
            global::OneOf.Components.ScopeGraph that = (global::OneOf.Components.ScopeGraph)instance;
            that.Data = (float[])Value;
        }
private object get_70_ScopeGraph_ScopeForeground(object instance)
        {
            global::OneOf.Components.ScopeGraph that = (global::OneOf.Components.ScopeGraph)instance;
            return that.ScopeForeground;
        }
        private void set_70_ScopeGraph_ScopeForeground(object instance, object Value)
        {
            global::OneOf.Components.ScopeGraph that = (global::OneOf.Components.ScopeGraph)instance;
            that.ScopeForeground = (global::Windows.UI.Color)Value;
        }
private object get_71_ScopeGraph_IsOverview(object instance)
        {
            global::OneOf.Components.ScopeGraph that = (global::OneOf.Components.ScopeGraph)instance;
            return that.IsOverview;
        }
        private void set_71_ScopeGraph_IsOverview(object instance, object Value)
        {
            global::OneOf.Components.ScopeGraph that = (global::OneOf.Components.ScopeGraph)instance;
            that.IsOverview = (bool)Value;
        }
private object get_72_ScopeGraph_AcceptRefresh(object instance)
        {
            global::OneOf.Components.ScopeGraph that = (global::OneOf.Components.ScopeGraph)instance;
            return that.AcceptRefresh;
        }
        private void set_72_ScopeGraph_AcceptRefresh(object instance, object Value)
        {
            global::OneOf.Components.ScopeGraph that = (global::OneOf.Components.ScopeGraph)instance;
            that.AcceptRefresh = (bool)Value;
        }
    }
}
