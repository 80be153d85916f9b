namespace Moon.InterceptorUtils;

// Base of the classes whose calls the game may intercept (ForsakenBackend, Indexer); they use none of its members.
public abstract class Interceptable
{
}
