/*
 * Lets the user type an equation "variable = expression" in one text box, with autocomplete over a
 * bound list of variables. Editing runs in two modes. On the left-hand side the suggestion popup
 * lists matching variables, and committing one rewrites the text to "Id = " and switches to
 * right-hand-side mode. In that mode, committing a suggestion inserts the chosen Id over the token
 * at the caret. Text changes, key and mouse events and changes to Variables all lead to
 * UpdateExpression and UpdateSuggestions. UpdateExpression publishes the read-only Expression only
 * when the left side is a known variable and the right side is not blank, and UpdateSuggestions
 * refilters the popup.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace WpfControlLibrary
{
    /// <summary>
    /// Id is what gets inserted and what the left side is checked against; Description is only
    /// searched when filtering suggestions.
    /// </summary>
    public class EquationVariable
    {
        public EquationVariable()
        {
        }

        public EquationVariable(string id, string description = null)
        {
            Id = id;
            Description = description;
        }

        public string Id { get; set; }
        public string Description { get; set; }
    }

    public partial class EquationEditor : UserControl
    {
        /// <summary>
        /// Items may be EquationVariable objects or plain strings taken as Ids; any other item type
        /// makes GetVariables throw once the sequence is enumerated, and each change re-checks the
        /// current left side.
        /// </summary>
        public static readonly DependencyProperty VariablesProperty = DependencyProperty.Register(
            nameof(Variables),
            typeof(System.Collections.IEnumerable),
            typeof(EquationEditor),
            new PropertyMetadata(Enumerable.Empty<object>(), OnVariablesChanged));

        /// <summary>
        /// Expression can be set only through this key, so consumers can read and bind to it but
        /// not write it.
        /// </summary>
        private static readonly DependencyPropertyKey ExpressionPropertyKey =
            DependencyProperty.RegisterReadOnly(
                nameof(Expression),
                typeof(string),
                typeof(EquationEditor),
                new PropertyMetadata(null));

        public static readonly DependencyProperty ExpressionProperty = ExpressionPropertyKey.DependencyProperty;

        private const string EquationSeparator = " = ";

        /// <summary>
        /// _isEditingRightHandSide becomes true once a left-hand variable has been committed;
        /// _leftHandVariable holds that Id while it is true and is reset to null whenever it turns
        /// false.
        /// </summary>
        private bool _isEditingRightHandSide;
        /// <summary>
        /// Set only during SetText, so the TextChanged raised by the control's own rewrites is
        /// ignored.
        /// </summary>
        private bool _isUpdatingText;
        private string _leftHandVariable;

        public System.Collections.IEnumerable Variables
        {
            get => (System.Collections.IEnumerable)GetValue(VariablesProperty);
            set => SetValue(VariablesProperty, value);
        }

        public string Expression => (string)GetValue(ExpressionProperty);

        public EquationEditor()
        {
            InitializeComponent();
            // Runs once with the initial empty text, so on the left side every variable is listed
            // before anything is typed.
            UpdateSuggestions();
        }

        private void EquationEditor_Loaded(object sender, RoutedEventArgs e)
        {
            // Deferred at Input priority so focus is taken after loading completes rather than
            // inside the Loaded handler.
            Dispatcher.BeginInvoke(new Action(() =>
            {
                ExpressionTextBox.Focus();
                Keyboard.Focus(ExpressionTextBox);
            }), System.Windows.Threading.DispatcherPriority.Input);
        }

        private static void OnVariablesChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((EquationEditor)d).RefreshVariables();
        }

        private void RefreshVariables()
        {
            // Returns quietly while the named XAML elements are not yet assigned.
            if (ExpressionTextBox == null)
            {
                return;
            }

            // If the new list no longer holds the committed left-hand variable, the editor drops
            // back to left-hand mode and keeps only the text before the "=".
            if (_isEditingRightHandSide && !IsKnownVariable(_leftHandVariable))
            {
                CollapseToLeftHandSide();
            }

            UpdateExpression();
            UpdateSuggestions();
        }

        private void ExpressionTextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (_isUpdatingText)
            {
                return;
            }

            if (_isEditingRightHandSide)
            {
                // In right-hand mode the text must still contain an "=" with a known variable
                // before it; otherwise the mode is left.
                var separatorIndex = ExpressionTextBox.Text.IndexOf("=", StringComparison.Ordinal);
                if (separatorIndex < 0)
                {
                    // Clearing all the text leaves right-hand mode without rewriting the text box.
                    if (string.IsNullOrEmpty(ExpressionTextBox.Text))
                    {
                        _isEditingRightHandSide = false;
                        _leftHandVariable = null;
                    }
                    else
                    {
                        CollapseToLeftHandSide();
                        return;
                    }
                }
                else
                {
                    // Example: changing "x = a" to "y = a" when y is known makes y the left
                    // variable; changing it to "z = a" with z unknown collapses the text to "z"
                    // and reopens left-side suggestions.
                    var proposedLeftHandSide = ExpressionTextBox.Text.Substring(0, separatorIndex).Trim();
                    if (!IsKnownVariable(proposedLeftHandSide))
                    {
                        CollapseToLeftHandSide(proposedLeftHandSide);
                        return;
                    }

                    _leftHandVariable = proposedLeftHandSide;
                }
            }

            UpdateExpression();
            UpdateSuggestions();
        }

        private void ExpressionTextBox_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Down moves focus into the open list, so further arrow keys change its selection.
            if (SuggestionsPopup.IsOpen && e.Key == Key.Down)
            {
                SuggestionsList.Focus();
                e.Handled = true;
                return;
            }
            else if (SuggestionsPopup.IsOpen && e.Key == Key.Return)
            {
                CommitSuggestion();
                e.Handled = true;
                return;
            }


            // With the popup closed on the left side, Return still commits whatever item is
            // selected, and CommitSuggestion does nothing if none is; in right-hand mode a Return
            // with the popup closed is left to the text box.
            if (e.Key == Key.Return && !_isEditingRightHandSide)
            {
                CommitSuggestion();
                e.Handled = true;
            }
            else if (e.Key == Key.Escape && SuggestionsPopup.IsOpen)
            {
                SuggestionsPopup.IsOpen = false;
                e.Handled = true;
            }
        }

        private void ExpressionTextBox_PreviewKeyUp(object sender, KeyEventArgs e)
        {
            // Escape's key-up would reopen the popup that its key-down closed.
            if (e.Key != Key.Escape)
                UpdateSuggestions();
        }

        private void ExpressionTextBox_PreviewMouseUp(object sender, MouseButtonEventArgs e)
        {
            // A click can put the caret on another token, so the suggestions are recomputed for
            // it.
            UpdateSuggestions();
        }

        private void SuggestionsList_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                CommitSuggestion();
                e.Handled = true;
            }
            else if (e.Key == Key.Escape)
            {
                SuggestionsPopup.IsOpen = false;
                ExpressionTextBox.Focus();
                e.Handled = true;
            }
        }

        private void SuggestionsList_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            CommitSuggestion();
        }

        private void UpdateExpression()
        {
            // Only the first "=" splits the text, and the right side is everything after it with
            // leading spaces removed. Example: "x=a+b" with x committed gives "x = a+b", while "x
            // = " gives null because the right side is blank.
            var separatorIndex = ExpressionTextBox.Text.IndexOf("=", StringComparison.Ordinal);
            var right = separatorIndex >= 0
                ? ExpressionTextBox.Text.Substring(separatorIndex + 1).TrimStart()
                : string.Empty;

            SetValue(ExpressionPropertyKey, _isEditingRightHandSide && IsKnownVariable(_leftHandVariable) && !string.IsNullOrWhiteSpace(right)
                ? $"{_leftHandVariable}{EquationSeparator}{right}"
                : null);
        }

        private void UpdateSuggestions()
        {
            if (ExpressionTextBox == null || SuggestionsList == null || SuggestionsPopup == null)
            {
                return;
            }

            var text = ExpressionTextBox.Text;
            var caret = ExpressionTextBox.CaretIndex;
            // On the left side the popup opens even for an empty token and lists every variable,
            // because IndexOf with an empty string matches at 0; on the right side an empty token
            // keeps it closed.
            var isLeftHandSide = !_isEditingRightHandSide;
            // The token is the run of non-separator characters around the caret. Example: in "x =
            // a + bc" with the caret at 9, between b and c, start is 8, end is 10 and the token is
            // "bc".
            var tokenStart = FindTokenStart(text, caret);
            var tokenEnd = FindTokenEnd(text, caret);
            var token = text.Substring(tokenStart, tokenEnd - tokenStart);

            // A variable matches when the token is a case-insensitive substring of its Id or
            // Description; grouping by Id keeps only the first variable with each Id, in list
            // order.
            var suggestions = (from variable in GetVariables()
                               where variable != null &&
                                   !string.IsNullOrWhiteSpace(variable.Id) &&
                                   (variable.Id.IndexOf(token, StringComparison.OrdinalIgnoreCase) >= 0 ||
                                   (!string.IsNullOrWhiteSpace(variable.Description) &&
                                    variable.Description.IndexOf(token, StringComparison.OrdinalIgnoreCase) >= 0))
                               group variable by variable.Id into groupedVariables
                               select groupedVariables.First()).ToArray();

            SuggestionsList.ItemsSource = suggestions;

            // An exact Id match is preselected so Return commits it; otherwise the first
            // suggestion is selected, or nothing when the list is empty.
            var exactMatch = Array.FindIndex(suggestions, variable =>
                string.Equals(variable.Id, token, StringComparison.OrdinalIgnoreCase));
            SuggestionsList.SelectedIndex = exactMatch >= 0 ? exactMatch : suggestions.Length > 0 ? 0 : -1;
            SuggestionsPopup.IsOpen = suggestions.Length > 0 && (isLeftHandSide || !string.IsNullOrEmpty(token));
        }

        private void CommitSuggestion()
        {
            if (SuggestionsList.SelectedItem is not EquationVariable variable)
            {
                return;
            }

            // Committing on the left side discards any partial text and replaces it with "Id = ",
            // with the caret at the end, ready for the right side.
            if (!_isEditingRightHandSide)
            {
                _leftHandVariable = variable.Id;
                _isEditingRightHandSide = true;
                SetText($"{variable.Id}{EquationSeparator}");
                ExpressionTextBox.CaretIndex = ExpressionTextBox.Text.Length;
                ExpressionTextBox.Focus();
                SuggestionsPopup.IsOpen = false;
                UpdateExpression();
                return;
            }

            var text = ExpressionTextBox.Text;
            var caret = ExpressionTextBox.CaretIndex;
            var tokenStart = FindTokenStart(text, caret);
            // The whole token around the caret is replaced, not just the part before it, and one
            // space is added unless the following text already starts with whitespace. Example: "x
            // = a + bc" with the caret at 9 and "bcd" chosen becomes "x = a + bcd " with the caret
            // at 12.
            var tokenEnd = caret;
            while (tokenEnd < text.Length && !IsTokenSeparator(text[tokenEnd]))
            {
                tokenEnd++;
            }

            var suffix = text.Substring(tokenEnd);
            var spacer = suffix.Length == 0 || !char.IsWhiteSpace(suffix[0]) ? " " : string.Empty;
            SetText(text.Substring(0, tokenStart) + variable.Id + spacer + suffix);
            ExpressionTextBox.CaretIndex = tokenStart + variable.Id.Length + spacer.Length;
            ExpressionTextBox.Focus();
            SuggestionsPopup.IsOpen = false;
            // SetText suppresses TextChanged, so Expression has to be recomputed here.
            UpdateExpression();
        }

        private void CollapseToLeftHandSide(string lhs = null)
        {
            // With no explicit left side, the text before the first "=" is kept with trailing
            // spaces removed; if there is no "=", the stored variable Id is restored, or empty
            // text if there is none.
            if (lhs == null)
            {
                var separatorIndex = ExpressionTextBox.Text.IndexOf("=", StringComparison.Ordinal);
                lhs = separatorIndex < 0
                    ? _leftHandVariable ?? string.Empty
                    : ExpressionTextBox.Text.Substring(0, separatorIndex).TrimEnd();
            }

            _isEditingRightHandSide = false;
            _leftHandVariable = null;
            SetText(lhs);
            ExpressionTextBox.CaretIndex = ExpressionTextBox.Text.Length;
            SuggestionsPopup.IsOpen = false;
            // Expression is cleared directly because UpdateExpression is not called on this path.
            SetValue(ExpressionPropertyKey, null);
            UpdateSuggestions();
        }

        private void SetText(string text)
        {
            // TextChanged is raised during the Text assignment itself, so the flag only needs to
            // be set around that one line.
            _isUpdatingText = true;
            ExpressionTextBox.Text = text;
            _isUpdatingText = false;
        }

        private bool IsKnownVariable(string variable)
        {
            // The comparison is ordinal and case-sensitive, unlike the suggestion filter, so a
            // left side typed in a different case does not count as known.
            return !string.IsNullOrWhiteSpace(variable) &&
                   GetVariables().Any(item => item != null && string.Equals(item.Id, variable, StringComparison.Ordinal));
        }

        private IEnumerable<EquationVariable> GetVariables()
        {
            if (Variables == null)
            {
                return Enumerable.Empty<EquationVariable>();
            }

            // The result is lazy, so every caller re-enumerates Variables and an unsupported item
            // throws only when reached; strings become variables without a description, and nulls
            // and blank Ids are dropped.
            return Variables
                .Cast<object>()
                .Select(item => item switch
                {
                    null => null,
                    EquationVariable variable => variable,
                    string id => new EquationVariable(id),
                    _ => throw new InvalidOperationException("EquationEditor.Variables items must be EquationVariable instances or strings.")
                })
                .Where(item => item != null && !string.IsNullOrWhiteSpace(item.Id));
        }

        private static int FindTokenStart(string text, int caret)
        {
            // The caret is clamped to the text length, then the scan moves left until it meets a
            // separator or the start of the text.
            var index = Math.Min(caret, text.Length);
            while (index > 0 && !IsTokenSeparator(text[index - 1]))
            {
                index--;
            }

            return index;
        }

        private static int FindTokenEnd(string text, int caret)
        {
            var index = Math.Min(caret, text.Length);
            while (index < text.Length && !IsTokenSeparator(text[index]))
            {
                index++;
            }

            return index;
        }

        private static bool IsTokenSeparator(char character)
        {
            // Only whitespace and the listed operator, comparison and bracket characters end a
            // token, so letters, digits, dots, underscores and any other unlisted characters stay
            // inside one.
            return char.IsWhiteSpace(character) || "+-*/%=!<>&|^,:()[]{}".IndexOf(character) >= 0;
        }
    }
}
