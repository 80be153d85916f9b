/*
 * Calls stack-only delegate structs: each Invoke reinterprets the delegate value d as
 * StackDelegateLayout, reads its Target span and Method pointer, and calls Method as a managed
 * function pointer with Target first and the arguments after it. The caller must ensure that TD
 * has exactly that layout and that Method's real signature matches the invoker's type arguments,
 * since the cast alone decides how the call is made. SUnsafe.SizeOf only forwards Unsafe.SizeOf.
 */
using System;
using System.Runtime.CompilerServices;

namespace Moon
{
    /// <summary>
    /// The layout that every stack delegate shares: the captured context and the static method called with it.
    /// </summary>
    internal ref struct StackDelegateLayout
    {
        /// <summary>
        /// Target must come first and Method second in every TD handed to the invokers, because
        /// Unsafe.As maps TD's bytes onto this order.
        /// </summary>
        public Span<byte> Target;
        public IntPtr Method;
    }

    public static class SUnsafe
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static int SizeOf<T>() => Unsafe.SizeOf<T>();
    }

    /// <summary>
    /// Calls a stack delegate's method with its context: <c>method(target, args...)</c>.
    /// </summary>
    public static unsafe class StackDelegateInvoker<TD, TIn1, TOut> where TD : allows ref struct
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static TOut Invoke(TD d, TIn1 arg1)
        {
            // d is this call's own copy, so the ref points into it and is used only while the call
            // runs.
            ref var layout = ref Unsafe.As<TD, StackDelegateLayout>(ref d);
            return ((delegate* managed<Span<byte>, TIn1, TOut>)layout.Method)(layout.Target, arg1);
        }
    }

    public static unsafe class StackDelegateInvoker<TD, TIn1, TIn2, TOut> where TD : allows ref struct
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static TOut Invoke(TD d, TIn1 arg1, TIn2 arg2)
        {
            ref var layout = ref Unsafe.As<TD, StackDelegateLayout>(ref d);
            return ((delegate* managed<Span<byte>, TIn1, TIn2, TOut>)layout.Method)(layout.Target, arg1, arg2);
        }
    }

    public static unsafe class StackDelegateInvoker<TD, TIn1, TIn2, TIn3, TOut> where TD : allows ref struct
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static TOut Invoke(TD d, TIn1 arg1, TIn2 arg2, TIn3 arg3)
        {
            ref var layout = ref Unsafe.As<TD, StackDelegateLayout>(ref d);
            return ((delegate* managed<Span<byte>, TIn1, TIn2, TIn3, TOut>)layout.Method)(layout.Target, arg1, arg2, arg3);
        }
    }

    public static unsafe class StackDelegateInvoker<TD, TIn1, TIn2, TIn3, TIn4, TOut> where TD : allows ref struct
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static TOut Invoke(TD d, TIn1 arg1, TIn2 arg2, TIn3 arg3, TIn4 arg4)
        {
            ref var layout = ref Unsafe.As<TD, StackDelegateLayout>(ref d);
            return ((delegate* managed<Span<byte>, TIn1, TIn2, TIn3, TIn4, TOut>)layout.Method)(layout.Target, arg1, arg2, arg3, arg4);
        }
    }
}
