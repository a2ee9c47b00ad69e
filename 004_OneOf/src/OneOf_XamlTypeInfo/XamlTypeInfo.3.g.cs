namespace OneOf.OneOf_XamlTypeInfo
{
    internal partial class XamlTypeInfoProvider
    {
        /// <summary>
        /// MarkdownTextBlock.Header1FontSize : double
        /// </summary>
        object get_855_MarkdownTextBlock_Header1FontSize(object instance)
        {
            return ((global::Microsoft.Toolkit.Uwp.UI.Controls.MarkdownTextBlock)instance).Header1FontSize;
        }
        void set_855_MarkdownTextBlock_Header1FontSize(object instance, object Value)
        {
            ((global::Microsoft.Toolkit.Uwp.UI.Controls.MarkdownTextBlock)instance).Header1FontSize = (double)Value;
        }

        /// <summary>
        /// MarkdownTextBlock.Header1Margin : Windows.UI.Xaml.Thickness
        /// </summary>
        object get_856_MarkdownTextBlock_Header1Margin(object instance)
        {
            return ((global::Microsoft.Toolkit.Uwp.UI.Controls.MarkdownTextBlock)instance).Header1Margin;
        }
        void set_856_MarkdownTextBlock_Header1Margin(object instance, object Value)
        {
            ((global::Microsoft.Toolkit.Uwp.UI.Controls.MarkdownTextBlock)instance).Header1Margin = (global::Windows.UI.Xaml.Thickness)Value;
        }

        /// <summary>
        /// MarkdownTextBlock.Header2FontSize : double
        /// </summary>
        object get_857_MarkdownTextBlock_Header2FontSize(object instance)
        {
            return ((global::Microsoft.Toolkit.Uwp.UI.Controls.MarkdownTextBlock)instance).Header2FontSize;
        }
        void set_857_MarkdownTextBlock_Header2FontSize(object instance, object Value)
        {
            ((global::Microsoft.Toolkit.Uwp.UI.Controls.MarkdownTextBlock)instance).Header2FontSize = (double)Value;
        }

        /// <summary>
        /// MarkdownTextBlock.Header2Margin : Windows.UI.Xaml.Thickness
        /// </summary>
        object get_858_MarkdownTextBlock_Header2Margin(object instance)
        {
            return ((global::Microsoft.Toolkit.Uwp.UI.Controls.MarkdownTextBlock)instance).Header2Margin;
        }
        void set_858_MarkdownTextBlock_Header2Margin(object instance, object Value)
        {
            ((global::Microsoft.Toolkit.Uwp.UI.Controls.MarkdownTextBlock)instance).Header2Margin = (global::Windows.UI.Xaml.Thickness)Value;
        }

        /// <summary>
        /// MarkdownTextBlock.Header3FontSize : double
        /// </summary>
        object get_859_MarkdownTextBlock_Header3FontSize(object instance)
        {
            return ((global::Microsoft.Toolkit.Uwp.UI.Controls.MarkdownTextBlock)instance).Header3FontSize;
        }
        void set_859_MarkdownTextBlock_Header3FontSize(object instance, object Value)
        {
            ((global::Microsoft.Toolkit.Uwp.UI.Controls.MarkdownTextBlock)instance).Header3FontSize = (double)Value;
        }

        /// <summary>
        /// MarkdownTextBlock.Header3Margin : Windows.UI.Xaml.Thickness
        /// </summary>
        object get_860_MarkdownTextBlock_Header3Margin(object instance)
        {
            return ((global::Microsoft.Toolkit.Uwp.UI.Controls.MarkdownTextBlock)instance).Header3Margin;
        }
        void set_860_MarkdownTextBlock_Header3Margin(object instance, object Value)
        {
            ((global::Microsoft.Toolkit.Uwp.UI.Controls.MarkdownTextBlock)instance).Header3Margin = (global::Windows.UI.Xaml.Thickness)Value;
        }

        /// <summary>
        /// MarkdownTextBlock.Header4FontSize : double
        /// </summary>
        object get_861_MarkdownTextBlock_Header4FontSize(object instance)
        {
            return ((global::Microsoft.Toolkit.Uwp.UI.Controls.MarkdownTextBlock)instance).Header4FontSize;
        }
        void set_861_MarkdownTextBlock_Header4FontSize(object instance, object Value)
        {
            ((global::Microsoft.Toolkit.Uwp.UI.Controls.MarkdownTextBlock)instance).Header4FontSize = (double)Value;
        }

        /// <summary>
        /// MarkdownTextBlock.Header4Margin : Windows.UI.Xaml.Thickness
        /// </summary>
        object get_862_MarkdownTextBlock_Header4Margin(object instance)
        {
            return ((global::Microsoft.Toolkit.Uwp.UI.Controls.MarkdownTextBlock)instance).Header4Margin;
        }
        void set_862_MarkdownTextBlock_Header4Margin(object instance, object Value)
        {
            ((global::Microsoft.Toolkit.Uwp.UI.Controls.MarkdownTextBlock)instance).Header4Margin = (global::Windows.UI.Xaml.Thickness)Value;
        }

        /// <summary>
        /// MarkdownTextBlock.Header5FontSize : double
        /// </summary>
        object get_863_MarkdownTextBlock_Header5FontSize(object instance)
        {
            return ((global::Microsoft.Toolkit.Uwp.UI.Controls.MarkdownTextBlock)instance).Header5FontSize;
        }
        void set_863_MarkdownTextBlock_Header5FontSize(object instance, object Value)
        {
            ((global::Microsoft.Toolkit.Uwp.UI.Controls.MarkdownTextBlock)instance).Header5FontSize = (double)Value;
        }

        /// <summary>
        /// MarkdownTextBlock.Header5Margin : Windows.UI.Xaml.Thickness
        /// </summary>
        object get_864_MarkdownTextBlock_Header5Margin(object instance)
        {
            return ((global::Microsoft.Toolkit.Uwp.UI.Controls.MarkdownTextBlock)instance).Header5Margin;
        }
        void set_864_MarkdownTextBlock_Header5Margin(object instance, object Value)
        {
            ((global::Microsoft.Toolkit.Uwp.UI.Controls.MarkdownTextBlock)instance).Header5Margin = (global::Windows.UI.Xaml.Thickness)Value;
        }

        /// <summary>
        /// MarkdownTextBlock.Header6FontSize : double
        /// </summary>
        object get_865_MarkdownTextBlock_Header6FontSize(object instance)
        {
            return ((global::Microsoft.Toolkit.Uwp.UI.Controls.MarkdownTextBlock)instance).Header6FontSize;
        }
        void set_865_MarkdownTextBlock_Header6FontSize(object instance, object Value)
        {
            ((global::Microsoft.Toolkit.Uwp.UI.Controls.MarkdownTextBlock)instance).Header6FontSize = (double)Value;
        }

        /// <summary>
        /// MarkdownTextBlock.Header6Margin : Windows.UI.Xaml.Thickness
        /// </summary>
        object get_866_MarkdownTextBlock_Header6Margin(object instance)
        {
            return ((global::Microsoft.Toolkit.Uwp.UI.Controls.MarkdownTextBlock)instance).Header6Margin;
        }
        void set_866_MarkdownTextBlock_Header6Margin(object instance, object Value)
        {
            ((global::Microsoft.Toolkit.Uwp.UI.Controls.MarkdownTextBlock)instance).Header6Margin = (global::Windows.UI.Xaml.Thickness)Value;
        }

        /// <summary>
        /// MarkdownTextBlock.HorizontalRuleMargin : Windows.UI.Xaml.Thickness
        /// </summary>
        object get_867_MarkdownTextBlock_HorizontalRuleMargin(object instance)
        {
            return ((global::Microsoft.Toolkit.Uwp.UI.Controls.MarkdownTextBlock)instance).HorizontalRuleMargin;
        }
        void set_867_MarkdownTextBlock_HorizontalRuleMargin(object instance, object Value)
        {
            ((global::Microsoft.Toolkit.Uwp.UI.Controls.MarkdownTextBlock)instance).HorizontalRuleMargin = (global::Windows.UI.Xaml.Thickness)Value;
        }

        /// <summary>
        /// MarkdownTextBlock.HorizontalRuleThickness : double
        /// </summary>
        object get_868_MarkdownTextBlock_HorizontalRuleThickness(object instance)
        {
            return ((global::Microsoft.Toolkit.Uwp.UI.Controls.MarkdownTextBlock)instance).HorizontalRuleThickness;
        }
        void set_868_MarkdownTextBlock_HorizontalRuleThickness(object instance, object Value)
        {
            ((global::Microsoft.Toolkit.Uwp.UI.Controls.MarkdownTextBlock)instance).HorizontalRuleThickness = (double)Value;
        }

        /// <summary>
        /// MarkdownTextBlock.ListMargin : Windows.UI.Xaml.Thickness
        /// </summary>
        object get_869_MarkdownTextBlock_ListMargin(object instance)
        {
            return ((global::Microsoft.Toolkit.Uwp.UI.Controls.MarkdownTextBlock)instance).ListMargin;
        }
        void set_869_MarkdownTextBlock_ListMargin(object instance, object Value)
        {
            ((global::Microsoft.Toolkit.Uwp.UI.Controls.MarkdownTextBlock)instance).ListMargin = (global::Windows.UI.Xaml.Thickness)Value;
        }

        /// <summary>
        /// MarkdownTextBlock.ListGutterWidth : double
        /// </summary>
        object get_870_MarkdownTextBlock_ListGutterWidth(object instance)
        {
            return ((global::Microsoft.Toolkit.Uwp.UI.Controls.MarkdownTextBlock)instance).ListGutterWidth;
        }
        void set_870_MarkdownTextBlock_ListGutterWidth(object instance, object Value)
        {
            ((global::Microsoft.Toolkit.Uwp.UI.Controls.MarkdownTextBlock)instance).ListGutterWidth = (double)Value;
        }

        /// <summary>
        /// MarkdownTextBlock.ListBulletSpacing : double
        /// </summary>
        object get_871_MarkdownTextBlock_ListBulletSpacing(object instance)
        {
            return ((global::Microsoft.Toolkit.Uwp.UI.Controls.MarkdownTextBlock)instance).ListBulletSpacing;
        }
        void set_871_MarkdownTextBlock_ListBulletSpacing(object instance, object Value)
        {
            ((global::Microsoft.Toolkit.Uwp.UI.Controls.MarkdownTextBlock)instance).ListBulletSpacing = (double)Value;
        }

        /// <summary>
        /// MarkdownTextBlock.ParagraphMargin : Windows.UI.Xaml.Thickness
        /// </summary>
        object get_872_MarkdownTextBlock_ParagraphMargin(object instance)
        {
            return ((global::Microsoft.Toolkit.Uwp.UI.Controls.MarkdownTextBlock)instance).ParagraphMargin;
        }
        void set_872_MarkdownTextBlock_ParagraphMargin(object instance, object Value)
        {
            ((global::Microsoft.Toolkit.Uwp.UI.Controls.MarkdownTextBlock)instance).ParagraphMargin = (global::Windows.UI.Xaml.Thickness)Value;
        }

        /// <summary>
        /// MarkdownTextBlock.ParagraphLineHeight : int
        /// </summary>
        object get_873_MarkdownTextBlock_ParagraphLineHeight(object instance)
        {
            return ((global::Microsoft.Toolkit.Uwp.UI.Controls.MarkdownTextBlock)instance).ParagraphLineHeight;
        }
        void set_873_MarkdownTextBlock_ParagraphLineHeight(object instance, object Value)
        {
            ((global::Microsoft.Toolkit.Uwp.UI.Controls.MarkdownTextBlock)instance).ParagraphLineHeight = (int)Value;
        }

        /// <summary>
        /// MarkdownTextBlock.QuoteBorderThickness : Windows.UI.Xaml.Thickness
        /// </summary>
        object get_874_MarkdownTextBlock_QuoteBorderThickness(object instance)
        {
            return ((global::Microsoft.Toolkit.Uwp.UI.Controls.MarkdownTextBlock)instance).QuoteBorderThickness;
        }
        void set_874_MarkdownTextBlock_QuoteBorderThickness(object instance, object Value)
        {
            ((global::Microsoft.Toolkit.Uwp.UI.Controls.MarkdownTextBlock)instance).QuoteBorderThickness = (global::Windows.UI.Xaml.Thickness)Value;
        }

        /// <summary>
        /// MarkdownTextBlock.QuoteMargin : Windows.UI.Xaml.Thickness
        /// </summary>
        object get_875_MarkdownTextBlock_QuoteMargin(object instance)
        {
            return ((global::Microsoft.Toolkit.Uwp.UI.Controls.MarkdownTextBlock)instance).QuoteMargin;
        }
        void set_875_MarkdownTextBlock_QuoteMargin(object instance, object Value)
        {
            ((global::Microsoft.Toolkit.Uwp.UI.Controls.MarkdownTextBlock)instance).QuoteMargin = (global::Windows.UI.Xaml.Thickness)Value;
        }

        /// <summary>
        /// MarkdownTextBlock.QuotePadding : Windows.UI.Xaml.Thickness
        /// </summary>
        object get_876_MarkdownTextBlock_QuotePadding(object instance)
        {
            return ((global::Microsoft.Toolkit.Uwp.UI.Controls.MarkdownTextBlock)instance).QuotePadding;
        }
        void set_876_MarkdownTextBlock_QuotePadding(object instance, object Value)
        {
            ((global::Microsoft.Toolkit.Uwp.UI.Controls.MarkdownTextBlock)instance).QuotePadding = (global::Windows.UI.Xaml.Thickness)Value;
        }

        /// <summary>
        /// MarkdownTextBlock.YamlBorderThickness : double
        /// </summary>
        object get_877_MarkdownTextBlock_YamlBorderThickness(object instance)
        {
            return ((global::Microsoft.Toolkit.Uwp.UI.Controls.MarkdownTextBlock)instance).YamlBorderThickness;
        }
        void set_877_MarkdownTextBlock_YamlBorderThickness(object instance, object Value)
        {
            ((global::Microsoft.Toolkit.Uwp.UI.Controls.MarkdownTextBlock)instance).YamlBorderThickness = (double)Value;
        }

        /// <summary>
        /// MarkdownTextBlock.TableBorderThickness : double
        /// </summary>
        object get_878_MarkdownTextBlock_TableBorderThickness(object instance)
        {
            return ((global::Microsoft.Toolkit.Uwp.UI.Controls.MarkdownTextBlock)instance).TableBorderThickness;
        }
        void set_878_MarkdownTextBlock_TableBorderThickness(object instance, object Value)
        {
            ((global::Microsoft.Toolkit.Uwp.UI.Controls.MarkdownTextBlock)instance).TableBorderThickness = (double)Value;
        }

        /// <summary>
        /// MarkdownTextBlock.TableCellPadding : Windows.UI.Xaml.Thickness
        /// </summary>
        object get_879_MarkdownTextBlock_TableCellPadding(object instance)
        {
            return ((global::Microsoft.Toolkit.Uwp.UI.Controls.MarkdownTextBlock)instance).TableCellPadding;
        }
        void set_879_MarkdownTextBlock_TableCellPadding(object instance, object Value)
        {
            ((global::Microsoft.Toolkit.Uwp.UI.Controls.MarkdownTextBlock)instance).TableCellPadding = (global::Windows.UI.Xaml.Thickness)Value;
        }

        /// <summary>
        /// MarkdownTextBlock.TableMargin : Windows.UI.Xaml.Thickness
        /// </summary>
        object get_880_MarkdownTextBlock_TableMargin(object instance)
        {
            return ((global::Microsoft.Toolkit.Uwp.UI.Controls.MarkdownTextBlock)instance).TableMargin;
        }
        void set_880_MarkdownTextBlock_TableMargin(object instance, object Value)
        {
            ((global::Microsoft.Toolkit.Uwp.UI.Controls.MarkdownTextBlock)instance).TableMargin = (global::Windows.UI.Xaml.Thickness)Value;
        }

        /// <summary>
        /// MarkdownTextBlock.TextWrapping : Windows.UI.Xaml.TextWrapping
        /// </summary>
        object get_881_MarkdownTextBlock_TextWrapping(object instance)
        {
            return ((global::Microsoft.Toolkit.Uwp.UI.Controls.MarkdownTextBlock)instance).TextWrapping;
        }
        void set_881_MarkdownTextBlock_TextWrapping(object instance, object Value)
        {
            ((global::Microsoft.Toolkit.Uwp.UI.Controls.MarkdownTextBlock)instance).TextWrapping = (global::Windows.UI.Xaml.TextWrapping)Value;
        }

        /// <summary>
        /// MarkdownTextBlock.UseSyntaxHighlighting : bool
        /// </summary>
        object get_882_MarkdownTextBlock_UseSyntaxHighlighting(object instance)
        {
            return ((global::Microsoft.Toolkit.Uwp.UI.Controls.MarkdownTextBlock)instance).UseSyntaxHighlighting;
        }
        void set_882_MarkdownTextBlock_UseSyntaxHighlighting(object instance, object Value)
        {
            ((global::Microsoft.Toolkit.Uwp.UI.Controls.MarkdownTextBlock)instance).UseSyntaxHighlighting = (bool)Value;
        }

        /// <summary>
        /// MarkdownTextBlock.WrapCodeBlock : bool
        /// </summary>
        object get_883_MarkdownTextBlock_WrapCodeBlock(object instance)
        {
            return ((global::Microsoft.Toolkit.Uwp.UI.Controls.MarkdownTextBlock)instance).WrapCodeBlock;
        }
        void set_883_MarkdownTextBlock_WrapCodeBlock(object instance, object Value)
        {
            ((global::Microsoft.Toolkit.Uwp.UI.Controls.MarkdownTextBlock)instance).WrapCodeBlock = (bool)Value;
        }

        /// <summary>
        /// MarkdownTextBlock.CodeStyling : ColorCode.Styling.StyleDictionary
        /// </summary>
        object get_884_MarkdownTextBlock_CodeStyling(object instance)
        {
            return ((global::Microsoft.Toolkit.Uwp.UI.Controls.MarkdownTextBlock)instance).CodeStyling;
        }
        void set_884_MarkdownTextBlock_CodeStyling(object instance, object Value)
        {
            ((global::Microsoft.Toolkit.Uwp.UI.Controls.MarkdownTextBlock)instance).CodeStyling = (global::ColorCode.Styling.StyleDictionary)Value;
        }

        /// <summary>
        /// Style.Background : string
        /// </summary>
        object get_885_Style_Background(object instance)
        {
            return ((global::ColorCode.Styling.Style)instance).Background;
        }
        void set_885_Style_Background(object instance, object Value)
        {
            ((global::ColorCode.Styling.Style)instance).Background = (string)Value;
        }

        /// <summary>
        /// Style.Foreground : string
        /// </summary>
        object get_886_Style_Foreground(object instance)
        {
            return ((global::ColorCode.Styling.Style)instance).Foreground;
        }
        void set_886_Style_Foreground(object instance, object Value)
        {
            ((global::ColorCode.Styling.Style)instance).Foreground = (string)Value;
        }

        /// <summary>
        /// Style.ScopeName : string
        /// </summary>
        object get_887_Style_ScopeName(object instance)
        {
            return ((global::ColorCode.Styling.Style)instance).ScopeName;
        }
        void set_887_Style_ScopeName(object instance, object Value)
        {
            ((global::ColorCode.Styling.Style)instance).ScopeName = (string)Value;
        }

        /// <summary>
        /// Style.ReferenceName : string
        /// </summary>
        object get_888_Style_ReferenceName(object instance)
        {
            return ((global::ColorCode.Styling.Style)instance).ReferenceName;
        }
        void set_888_Style_ReferenceName(object instance, object Value)
        {
            ((global::ColorCode.Styling.Style)instance).ReferenceName = (string)Value;
        }

        /// <summary>
        /// Style.Italic : bool
        /// </summary>
        object get_889_Style_Italic(object instance)
        {
            return ((global::ColorCode.Styling.Style)instance).Italic;
        }
        void set_889_Style_Italic(object instance, object Value)
        {
            ((global::ColorCode.Styling.Style)instance).Italic = (bool)Value;
        }

        /// <summary>
        /// Style.Bold : bool
        /// </summary>
        object get_890_Style_Bold(object instance)
        {
            return ((global::ColorCode.Styling.Style)instance).Bold;
        }
        void set_890_Style_Bold(object instance, object Value)
        {
            ((global::ColorCode.Styling.Style)instance).Bold = (bool)Value;
        }

        /// <summary>
        /// MarkdownTextBlock.IsTextSelectionEnabled : bool
        /// </summary>
        object get_891_MarkdownTextBlock_IsTextSelectionEnabled(object instance)
        {
            return ((global::Microsoft.Toolkit.Uwp.UI.Controls.MarkdownTextBlock)instance).IsTextSelectionEnabled;
        }
        void set_891_MarkdownTextBlock_IsTextSelectionEnabled(object instance, object Value)
        {
            ((global::Microsoft.Toolkit.Uwp.UI.Controls.MarkdownTextBlock)instance).IsTextSelectionEnabled = (bool)Value;
        }

        /// <summary>
        /// MarkdownTextBlock.LinkForeground : Windows.UI.Xaml.Media.Brush
        /// </summary>
        object get_892_MarkdownTextBlock_LinkForeground(object instance)
        {
            return ((global::Microsoft.Toolkit.Uwp.UI.Controls.MarkdownTextBlock)instance).LinkForeground;
        }
        void set_892_MarkdownTextBlock_LinkForeground(object instance, object Value)
        {
            ((global::Microsoft.Toolkit.Uwp.UI.Controls.MarkdownTextBlock)instance).LinkForeground = (global::Windows.UI.Xaml.Media.Brush)Value;
        }

        /// <summary>
        /// MarkdownTextBlock.CodeBackground : Windows.UI.Xaml.Media.Brush
        /// </summary>
        object get_893_MarkdownTextBlock_CodeBackground(object instance)
        {
            return ((global::Microsoft.Toolkit.Uwp.UI.Controls.MarkdownTextBlock)instance).CodeBackground;
        }
        void set_893_MarkdownTextBlock_CodeBackground(object instance, object Value)
        {
            ((global::Microsoft.Toolkit.Uwp.UI.Controls.MarkdownTextBlock)instance).CodeBackground = (global::Windows.UI.Xaml.Media.Brush)Value;
        }

        /// <summary>
        /// MarkdownTextBlock.CodeBorderBrush : Windows.UI.Xaml.Media.Brush
        /// </summary>
        object get_894_MarkdownTextBlock_CodeBorderBrush(object instance)
        {
            return ((global::Microsoft.Toolkit.Uwp.UI.Controls.MarkdownTextBlock)instance).CodeBorderBrush;
        }
        void set_894_MarkdownTextBlock_CodeBorderBrush(object instance, object Value)
        {
            ((global::Microsoft.Toolkit.Uwp.UI.Controls.MarkdownTextBlock)instance).CodeBorderBrush = (global::Windows.UI.Xaml.Media.Brush)Value;
        }

        /// <summary>
        /// MarkdownTextBlock.CodeForeground : Windows.UI.Xaml.Media.Brush
        /// </summary>
        object get_895_MarkdownTextBlock_CodeForeground(object instance)
        {
            return ((global::Microsoft.Toolkit.Uwp.UI.Controls.MarkdownTextBlock)instance).CodeForeground;
        }
        void set_895_MarkdownTextBlock_CodeForeground(object instance, object Value)
        {
            ((global::Microsoft.Toolkit.Uwp.UI.Controls.MarkdownTextBlock)instance).CodeForeground = (global::Windows.UI.Xaml.Media.Brush)Value;
        }

        /// <summary>
        /// MarkdownTextBlock.CodeFontFamily : Windows.UI.Xaml.Media.FontFamily
        /// </summary>
        object get_896_MarkdownTextBlock_CodeFontFamily(object instance)
        {
            return ((global::Microsoft.Toolkit.Uwp.UI.Controls.MarkdownTextBlock)instance).CodeFontFamily;
        }
        void set_896_MarkdownTextBlock_CodeFontFamily(object instance, object Value)
        {
            ((global::Microsoft.Toolkit.Uwp.UI.Controls.MarkdownTextBlock)instance).CodeFontFamily = (global::Windows.UI.Xaml.Media.FontFamily)Value;
        }

        /// <summary>
        /// MarkdownTextBlock.InlineCodeFontFamily : Windows.UI.Xaml.Media.FontFamily
        /// </summary>
        object get_897_MarkdownTextBlock_InlineCodeFontFamily(object instance)
        {
            return ((global::Microsoft.Toolkit.Uwp.UI.Controls.MarkdownTextBlock)instance).InlineCodeFontFamily;
        }
        void set_897_MarkdownTextBlock_InlineCodeFontFamily(object instance, object Value)
        {
            ((global::Microsoft.Toolkit.Uwp.UI.Controls.MarkdownTextBlock)instance).InlineCodeFontFamily = (global::Windows.UI.Xaml.Media.FontFamily)Value;
        }

        /// <summary>
        /// MarkdownTextBlock.InlineCodeBackground : Windows.UI.Xaml.Media.Brush
        /// </summary>
        object get_898_MarkdownTextBlock_InlineCodeBackground(object instance)
        {
            return ((global::Microsoft.Toolkit.Uwp.UI.Controls.MarkdownTextBlock)instance).InlineCodeBackground;
        }
        void set_898_MarkdownTextBlock_InlineCodeBackground(object instance, object Value)
        {
            ((global::Microsoft.Toolkit.Uwp.UI.Controls.MarkdownTextBlock)instance).InlineCodeBackground = (global::Windows.UI.Xaml.Media.Brush)Value;
        }

        /// <summary>
        /// MarkdownTextBlock.InlineCodeForeground : Windows.UI.Xaml.Media.Brush
        /// </summary>
        object get_899_MarkdownTextBlock_InlineCodeForeground(object instance)
        {
            return ((global::Microsoft.Toolkit.Uwp.UI.Controls.MarkdownTextBlock)instance).InlineCodeForeground;
        }
        void set_899_MarkdownTextBlock_InlineCodeForeground(object instance, object Value)
        {
            ((global::Microsoft.Toolkit.Uwp.UI.Controls.MarkdownTextBlock)instance).InlineCodeForeground = (global::Windows.UI.Xaml.Media.Brush)Value;
        }

        /// <summary>
        /// MarkdownTextBlock.InlineCodeBorderBrush : Windows.UI.Xaml.Media.Brush
        /// </summary>
        object get_900_MarkdownTextBlock_InlineCodeBorderBrush(object instance)
        {
            return ((global::Microsoft.Toolkit.Uwp.UI.Controls.MarkdownTextBlock)instance).InlineCodeBorderBrush;
        }
        void set_900_MarkdownTextBlock_InlineCodeBorderBrush(object instance, object Value)
        {
            ((global::Microsoft.Toolkit.Uwp.UI.Controls.MarkdownTextBlock)instance).InlineCodeBorderBrush = (global::Windows.UI.Xaml.Media.Brush)Value;
        }

        /// <summary>
        /// MarkdownTextBlock.EmojiFontFamily : Windows.UI.Xaml.Media.FontFamily
        /// </summary>
        object get_901_MarkdownTextBlock_EmojiFontFamily(object instance)
        {
            return ((global::Microsoft.Toolkit.Uwp.UI.Controls.MarkdownTextBlock)instance).EmojiFontFamily;
        }
        void set_901_MarkdownTextBlock_EmojiFontFamily(object instance, object Value)
        {
            ((global::Microsoft.Toolkit.Uwp.UI.Controls.MarkdownTextBlock)instance).EmojiFontFamily = (global::Windows.UI.Xaml.Media.FontFamily)Value;
        }

        /// <summary>
        /// MarkdownTextBlock.Header1FontWeight : Windows.UI.Text.FontWeight
        /// </summary>
        object get_902_MarkdownTextBlock_Header1FontWeight(object instance)
        {
            return ((global::Microsoft.Toolkit.Uwp.UI.Controls.MarkdownTextBlock)instance).Header1FontWeight;
        }
        void set_902_MarkdownTextBlock_Header1FontWeight(object instance, object Value)
        {
            ((global::Microsoft.Toolkit.Uwp.UI.Controls.MarkdownTextBlock)instance).Header1FontWeight = (global::Windows.UI.Text.FontWeight)Value;
        }

        /// <summary>
        /// MarkdownTextBlock.Header1Foreground : Windows.UI.Xaml.Media.Brush
        /// </summary>
        object get_903_MarkdownTextBlock_Header1Foreground(object instance)
        {
            return ((global::Microsoft.Toolkit.Uwp.UI.Controls.MarkdownTextBlock)instance).Header1Foreground;
        }
        void set_903_MarkdownTextBlock_Header1Foreground(object instance, object Value)
        {
            ((global::Microsoft.Toolkit.Uwp.UI.Controls.MarkdownTextBlock)instance).Header1Foreground = (global::Windows.UI.Xaml.Media.Brush)Value;
        }

        /// <summary>
        /// MarkdownTextBlock.Header2FontWeight : Windows.UI.Text.FontWeight
        /// </summary>
        object get_904_MarkdownTextBlock_Header2FontWeight(object instance)
        {
            return ((global::Microsoft.Toolkit.Uwp.UI.Controls.MarkdownTextBlock)instance).Header2FontWeight;
        }
        void set_904_MarkdownTextBlock_Header2FontWeight(object instance, object Value)
        {
            ((global::Microsoft.Toolkit.Uwp.UI.Controls.MarkdownTextBlock)instance).Header2FontWeight = (global::Windows.UI.Text.FontWeight)Value;
        }

        /// <summary>
        /// MarkdownTextBlock.Header2Foreground : Windows.UI.Xaml.Media.Brush
        /// </summary>
        object get_905_MarkdownTextBlock_Header2Foreground(object instance)
        {
            return ((global::Microsoft.Toolkit.Uwp.UI.Controls.MarkdownTextBlock)instance).Header2Foreground;
        }
        void set_905_MarkdownTextBlock_Header2Foreground(object instance, object Value)
        {
            ((global::Microsoft.Toolkit.Uwp.UI.Controls.MarkdownTextBlock)instance).Header2Foreground = (global::Windows.UI.Xaml.Media.Brush)Value;
        }

        /// <summary>
        /// MarkdownTextBlock.Header3FontWeight : Windows.UI.Text.FontWeight
        /// </summary>
        object get_906_MarkdownTextBlock_Header3FontWeight(object instance)
        {
            return ((global::Microsoft.Toolkit.Uwp.UI.Controls.MarkdownTextBlock)instance).Header3FontWeight;
        }
        void set_906_MarkdownTextBlock_Header3FontWeight(object instance, object Value)
        {
            ((global::Microsoft.Toolkit.Uwp.UI.Controls.MarkdownTextBlock)instance).Header3FontWeight = (global::Windows.UI.Text.FontWeight)Value;
        }

        /// <summary>
        /// MarkdownTextBlock.Header3Foreground : Windows.UI.Xaml.Media.Brush
        /// </summary>
        object get_907_MarkdownTextBlock_Header3Foreground(object instance)
        {
            return ((global::Microsoft.Toolkit.Uwp.UI.Controls.MarkdownTextBlock)instance).Header3Foreground;
        }
        void set_907_MarkdownTextBlock_Header3Foreground(object instance, object Value)
        {
            ((global::Microsoft.Toolkit.Uwp.UI.Controls.MarkdownTextBlock)instance).Header3Foreground = (global::Windows.UI.Xaml.Media.Brush)Value;
        }

        /// <summary>
        /// MarkdownTextBlock.Header4FontWeight : Windows.UI.Text.FontWeight
        /// </summary>
        object get_908_MarkdownTextBlock_Header4FontWeight(object instance)
        {
            return ((global::Microsoft.Toolkit.Uwp.UI.Controls.MarkdownTextBlock)instance).Header4FontWeight;
        }
        void set_908_MarkdownTextBlock_Header4FontWeight(object instance, object Value)
        {
            ((global::Microsoft.Toolkit.Uwp.UI.Controls.MarkdownTextBlock)instance).Header4FontWeight = (global::Windows.UI.Text.FontWeight)Value;
        }

        /// <summary>
        /// MarkdownTextBlock.Header4Foreground : Windows.UI.Xaml.Media.Brush
        /// </summary>
        object get_909_MarkdownTextBlock_Header4Foreground(object instance)
        {
            return ((global::Microsoft.Toolkit.Uwp.UI.Controls.MarkdownTextBlock)instance).Header4Foreground;
        }
        void set_909_MarkdownTextBlock_Header4Foreground(object instance, object Value)
        {
            ((global::Microsoft.Toolkit.Uwp.UI.Controls.MarkdownTextBlock)instance).Header4Foreground = (global::Windows.UI.Xaml.Media.Brush)Value;
        }

        /// <summary>
        /// MarkdownTextBlock.Header5FontWeight : Windows.UI.Text.FontWeight
        /// </summary>
        object get_910_MarkdownTextBlock_Header5FontWeight(object instance)
        {
            return ((global::Microsoft.Toolkit.Uwp.UI.Controls.MarkdownTextBlock)instance).Header5FontWeight;
        }
        void set_910_MarkdownTextBlock_Header5FontWeight(object instance, object Value)
        {
            ((global::Microsoft.Toolkit.Uwp.UI.Controls.MarkdownTextBlock)instance).Header5FontWeight = (global::Windows.UI.Text.FontWeight)Value;
        }

        /// <summary>
        /// MarkdownTextBlock.Header5Foreground : Windows.UI.Xaml.Media.Brush
        /// </summary>
        object get_911_MarkdownTextBlock_Header5Foreground(object instance)
        {
            return ((global::Microsoft.Toolkit.Uwp.UI.Controls.MarkdownTextBlock)instance).Header5Foreground;
        }
        void set_911_MarkdownTextBlock_Header5Foreground(object instance, object Value)
        {
            ((global::Microsoft.Toolkit.Uwp.UI.Controls.MarkdownTextBlock)instance).Header5Foreground = (global::Windows.UI.Xaml.Media.Brush)Value;
        }

        /// <summary>
        /// MarkdownTextBlock.Header6FontWeight : Windows.UI.Text.FontWeight
        /// </summary>
        object get_912_MarkdownTextBlock_Header6FontWeight(object instance)
        {
            return ((global::Microsoft.Toolkit.Uwp.UI.Controls.MarkdownTextBlock)instance).Header6FontWeight;
        }
        void set_912_MarkdownTextBlock_Header6FontWeight(object instance, object Value)
        {
            ((global::Microsoft.Toolkit.Uwp.UI.Controls.MarkdownTextBlock)instance).Header6FontWeight = (global::Windows.UI.Text.FontWeight)Value;
        }

        /// <summary>
        /// MarkdownTextBlock.Header6Foreground : Windows.UI.Xaml.Media.Brush
        /// </summary>
        object get_913_MarkdownTextBlock_Header6Foreground(object instance)
        {
            return ((global::Microsoft.Toolkit.Uwp.UI.Controls.MarkdownTextBlock)instance).Header6Foreground;
        }
        void set_913_MarkdownTextBlock_Header6Foreground(object instance, object Value)
        {
            ((global::Microsoft.Toolkit.Uwp.UI.Controls.MarkdownTextBlock)instance).Header6Foreground = (global::Windows.UI.Xaml.Media.Brush)Value;
        }

        /// <summary>
        /// MarkdownTextBlock.HorizontalRuleBrush : Windows.UI.Xaml.Media.Brush
        /// </summary>
        object get_914_MarkdownTextBlock_HorizontalRuleBrush(object instance)
        {
            return ((global::Microsoft.Toolkit.Uwp.UI.Controls.MarkdownTextBlock)instance).HorizontalRuleBrush;
        }
        void set_914_MarkdownTextBlock_HorizontalRuleBrush(object instance, object Value)
        {
            ((global::Microsoft.Toolkit.Uwp.UI.Controls.MarkdownTextBlock)instance).HorizontalRuleBrush = (global::Windows.UI.Xaml.Media.Brush)Value;
        }

        /// <summary>
        /// MarkdownTextBlock.QuoteBackground : Windows.UI.Xaml.Media.Brush
        /// </summary>
        object get_915_MarkdownTextBlock_QuoteBackground(object instance)
        {
            return ((global::Microsoft.Toolkit.Uwp.UI.Controls.MarkdownTextBlock)instance).QuoteBackground;
        }
        void set_915_MarkdownTextBlock_QuoteBackground(object instance, object Value)
        {
            ((global::Microsoft.Toolkit.Uwp.UI.Controls.MarkdownTextBlock)instance).QuoteBackground = (global::Windows.UI.Xaml.Media.Brush)Value;
        }

        /// <summary>
        /// MarkdownTextBlock.QuoteBorderBrush : Windows.UI.Xaml.Media.Brush
        /// </summary>
        object get_916_MarkdownTextBlock_QuoteBorderBrush(object instance)
        {
            return ((global::Microsoft.Toolkit.Uwp.UI.Controls.MarkdownTextBlock)instance).QuoteBorderBrush;
        }
        void set_916_MarkdownTextBlock_QuoteBorderBrush(object instance, object Value)
        {
            ((global::Microsoft.Toolkit.Uwp.UI.Controls.MarkdownTextBlock)instance).QuoteBorderBrush = (global::Windows.UI.Xaml.Media.Brush)Value;
        }

        /// <summary>
        /// MarkdownTextBlock.QuoteForeground : Windows.UI.Xaml.Media.Brush
        /// </summary>
        object get_917_MarkdownTextBlock_QuoteForeground(object instance)
        {
            return ((global::Microsoft.Toolkit.Uwp.UI.Controls.MarkdownTextBlock)instance).QuoteForeground;
        }
        void set_917_MarkdownTextBlock_QuoteForeground(object instance, object Value)
        {
            ((global::Microsoft.Toolkit.Uwp.UI.Controls.MarkdownTextBlock)instance).QuoteForeground = (global::Windows.UI.Xaml.Media.Brush)Value;
        }

        /// <summary>
        /// MarkdownTextBlock.TableBorderBrush : Windows.UI.Xaml.Media.Brush
        /// </summary>
        object get_918_MarkdownTextBlock_TableBorderBrush(object instance)
        {
            return ((global::Microsoft.Toolkit.Uwp.UI.Controls.MarkdownTextBlock)instance).TableBorderBrush;
        }
        void set_918_MarkdownTextBlock_TableBorderBrush(object instance, object Value)
        {
            ((global::Microsoft.Toolkit.Uwp.UI.Controls.MarkdownTextBlock)instance).TableBorderBrush = (global::Windows.UI.Xaml.Media.Brush)Value;
        }

        /// <summary>
        /// MarkdownTextBlock.YamlBorderBrush : Windows.UI.Xaml.Media.Brush
        /// </summary>
        object get_919_MarkdownTextBlock_YamlBorderBrush(object instance)
        {
            return ((global::Microsoft.Toolkit.Uwp.UI.Controls.MarkdownTextBlock)instance).YamlBorderBrush;
        }
        void set_919_MarkdownTextBlock_YamlBorderBrush(object instance, object Value)
        {
            ((global::Microsoft.Toolkit.Uwp.UI.Controls.MarkdownTextBlock)instance).YamlBorderBrush = (global::Windows.UI.Xaml.Media.Brush)Value;
        }

        /// <summary>
        /// MarkdownTextBlock.UriPrefix : string
        /// </summary>
        object get_920_MarkdownTextBlock_UriPrefix(object instance)
        {
            return ((global::Microsoft.Toolkit.Uwp.UI.Controls.MarkdownTextBlock)instance).UriPrefix;
        }
        void set_920_MarkdownTextBlock_UriPrefix(object instance, object Value)
        {
            ((global::Microsoft.Toolkit.Uwp.UI.Controls.MarkdownTextBlock)instance).UriPrefix = (string)Value;
        }

        /// <summary>
        /// MarkdownTextBlock.SchemeList : string
        /// </summary>
        object get_921_MarkdownTextBlock_SchemeList(object instance)
        {
            return ((global::Microsoft.Toolkit.Uwp.UI.Controls.MarkdownTextBlock)instance).SchemeList;
        }
        void set_921_MarkdownTextBlock_SchemeList(object instance, object Value)
        {
            ((global::Microsoft.Toolkit.Uwp.UI.Controls.MarkdownTextBlock)instance).SchemeList = (string)Value;
        }

        /// <summary>
        /// WhatsNewDialog.Changelog : string
        /// </summary>
        object get_922_WhatsNewDialog_Changelog(object instance)
        {
            return ((global::OneOf.Views.WhatsNewDialog)instance).Changelog;
        }
        void set_922_WhatsNewDialog_Changelog(object instance, object Value)
        {
            ((global::OneOf.Views.WhatsNewDialog)instance).Changelog = (string)Value;
        }

        /// <summary>
        /// IconSource.Foreground : Windows.UI.Xaml.Media.Brush
        /// </summary>
        object get_923_IconSource_Foreground(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.IconSource)instance).Foreground;
        }
        void set_923_IconSource_Foreground(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.IconSource)instance).Foreground = (global::Windows.UI.Xaml.Media.Brush)Value;
        }

        /// <summary>
        /// TreeViewNode.IsExpanded : bool
        /// </summary>
        object get_924_TreeViewNode_IsExpanded(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.TreeViewNode)instance).IsExpanded;
        }
        void set_924_TreeViewNode_IsExpanded(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.TreeViewNode)instance).IsExpanded = (bool)Value;
        }

        /// <summary>
        /// TreeViewNode.HasUnrealizedChildren : bool
        /// </summary>
        object get_925_TreeViewNode_HasUnrealizedChildren(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.TreeViewNode)instance).HasUnrealizedChildren;
        }
    }
}
