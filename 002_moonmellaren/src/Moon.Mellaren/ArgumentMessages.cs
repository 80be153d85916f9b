/*
 * Holds the message text for a negative index argument.
 */
namespace Moon.Mellaren;

static class ArgumentMessages {
	public const string IndexOutOfBounds = "The index must not be negative.";
}
