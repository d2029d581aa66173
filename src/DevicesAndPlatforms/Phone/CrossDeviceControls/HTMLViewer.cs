/*
 * Renders HTML two ways from one template. It loads a fixed page with an inline script into the
 * WebView part, if present. It also turns Content into UI elements through HtmlParser.GetChildren
 * and stacks them in the StringContent host. The script listens for selection changes and places a
 * custom popup element just below the selection's bounding rectangle. On each click it finds the
 * link, if any, that encloses the selection's focus node, then applies a yellow highlight with
 * execCommand.
 */
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace Fenvodex.Controls
{
    public partial class HTMLViewer : Control
    {
        private ContentControl _contentControl;
        private string _trimmedContent;
        private double _leadingSpaceForFirstLetter;
        private bool _isSizeChangedRegistered;
        private WebView _webView;

        public HTMLViewer()
        {
            this.DefaultStyleKey = typeof(HTMLViewer);
        }

        protected override void OnApplyTemplate()
        {
            // "as" yields null when the part is missing or of another type, and then no page is
            // loaded.
            _webView = GetTemplateChild("WebView") as WebView;

            if (_webView != null)
            {
                // The string is a plain verbatim literal, not a format string, so each doubled
                // brace reaches the page as two braces, which JavaScript reads as a nested block.
                // The click listener calls UpdateStyle, which is assigned later in the same
                // function. That works because clicks arrive only after the function has finished.
                // UpdateStyle climbs parentNode from the focus node until it reaches an A element
                // or the document, and leaves anchor null when it finds no link. popupContent is
                // read once from the tip template's innerHTML when the script runs.
                string html = @"<article>                                              
                                    <p>Click the yellow text for something cool.</p>" +
                            @"</article>
                            <template id=""tip"">
                                <p>Popup content goes here...</p>
                            </template>
                            <script type=""text/javascript"">
                                (function(){{ 
                                     //   var popup = document.querySelector('simplenews-popup');

                                     //   var btn = document.querySelector('simplenews-popup button');

                                      //  btn.addEventListener('click', function(){{
                                      //      popup.show();
                                       // }}, false);

                                    var applyInlineStyle = document.execCommand;

                                    document.execCommand('styleWithCSS', false, false);

                                    document.addEventListener('selectionchange', function(){{
                                        var selection = window.getSelection();
                                        var text      = selection.toString();

                                        console.log(selection);

                                        var elem          = document.createElement('simplenews-popup');
                                        var range         = selection.getRangeAt(0);
                                        var pos           = range.getBoundingClientRect();

                                        elem.style.top    = pos.top + pos.height + 6 + 'px';
                                        elem.style.left   = pos.left + 'px';
                                        elem.style.width  = pos.width + 'px';
                                        elem.style.height = pos.height / 2 + 'px';
                                        elem.style.font   = getComputedStyle(selection.focusNode.parentNode).font;
                                        elem.style.zoom   = document.body.style.zoom || 0;

                                        elem.show();
                                    }}, false);

                                    document.addEventListener('click', function(e){{
                                        UpdateStyle();
                                    document.execCommand('hiliteColor', false, 'yellow');



                                    }}, false);

                                    var anchor = document.createElement('a');
                                    var focusNode;

                                    var UpdateStyle = function(){{

                                        var selection = window.getSelection();
                                        focusNode     = selection.focusNode;
                                        anchor        = null;

                                        while('A' !== focusNode.nodeName && focusNode !== document){{
                                            focusNode = focusNode.parentNode;
                                        }}

                                        if('A' === focusNode.nodeName){{
                                            anchor = focusNode;
                                        }}
                                    }};

                                    var popupContent  = document.querySelector('#tip').innerHTML;
                                    var bending     = function(){{

                                        var selection     = window.getSelection();
                                        var range         = selection.getRangeAt(0);
                                        var selectedNodes = [];

                                        if(range.commonAncestorContainer.nodeType === Node.TEXT_NODE){{
                                            selectedNodes.push(range.commonAncestorContainer);
                                        }}

                                        while(range.toString().indexOf(selection.anchorNode.textContent.slice(0, range.startOffset)) > -1)
                                        {{
                                            for(var i = 0, childNodesLen = selection.anchorNode.childNodes.length; i < childNodesLen; i++){{
                                                if(range.toString().indexOf(selection.anchorNode.childNodes[i].textContent) > -1)
                                                {{
                                                    selectedNodes.push(selection.anchorNode.childNodes[i]);
                                                }}
                                            }}

                                            selection.modify('extend', 'forward', 'word');
                                        }}

                                        range = selection.getRangeAt(0);

                                        if(range.endOffset > 1){{
                                            selection.modify('extend', 'forward', 'word');
                                        }}
                                        else{{
                                            selection.modify('extend', 'forward', 'character');
                                        }}

                                        var applyElement  = document.createElement(anchor ? 'a' : 'b');
                                        if(anchor.href){{
                                            applyElement.href = anchor.href;
                                        }}

                                        //body.popup.show();
                                        if(popupContent){{
                                            applyElement.setAttribute('data-popup', popupContent);
                                        }}
                                        applyElement.style.background = 'yellow';


                                        applyInlineStyle.call(document, 'hiliteColor', false, 'yellow');   


                                    }};
                                }})();
                            </script>";
                // NavigateToString loads the markup directly, without a URI, each time the
                // template is applied.
                _webView.NavigateToString(html);   
            }
            

            _contentControl = GetTemplateChild("StringContent") as ContentControl;

            if (_contentControl != null)
            {
                // Width and Height are the explicitly set sizes, which are NaN unless assigned,
                // not the laid-out ActualWidth and ActualHeight.
                var paragraphs = HtmlParser.GetChildren(Content, Width, Height, false);

                var panel = new StackPanel();

                // Each returned object is cast to UIElement by the foreach loop.
                foreach (UIElement uiElement in paragraphs)
                {
                    panel.Children.Add(uiElement);
                }

                // A new StackPanel replaces whatever the host held, so reapplying the template
                // rebuilds the content rather than adding to it.
                _contentControl.Content = panel;
            }
        }
    }
}
