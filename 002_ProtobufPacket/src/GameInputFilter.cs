/// <summary>
/// Typing filter of the name and signature inputs: no control characters, no characters outside
/// the basic plane (emoji) and no square brackets, which the labels would read as colour codes.
/// </summary>
public class GameInputFilter
{
	// Returns the character to add, or 0 to refuse it.
	public static char OnInputValidator(string text, int charIndex, char addedChar)
	{
		if (char.IsControl(addedChar) || char.IsSurrogate(addedChar) || addedChar == '[' || addedChar == ']')
		{
			return (char)0;
		}
		return addedChar;
	}
}
