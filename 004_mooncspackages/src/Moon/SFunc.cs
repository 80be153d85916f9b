/*
 * Lets a caller pass a function that carries state without allocating a heap delegate. Each struct
 * holds a byte span laid over a caller-owned context value, plus a raw method pointer. Create
 * builds that pair, Invoke hands the struct and its arguments to StackDelegateInvoker, and IsNull
 * checks whether a method was ever supplied. SComparer adds FromComparison, which adapts an
 * ordinary Comparison delegate to the same layout.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Moon
{
    [StackDelegateMarker]
    public readonly ref struct SFunc<TIn1, TOut>
    {
        /// <summary>
        /// Aliases the context's own storage rather than copying it, so later writes to the context
        /// are visible here. The struct must not be used once that storage is gone.
        /// </summary>
        readonly Span<byte> m_target;
        /// <summary>
        /// Zero in a default-constructed instance, which is what IsNull tests.
        /// </summary>
        readonly IntPtr m_method;

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        SFunc(Span<byte> target, IntPtr method)
        {
            m_target = target;
            m_method = method;
        }

        /// <summary>
        /// The method pointer is stored unchecked; the caller must make its signature match what
        /// the invoker expects. As InvokeComparison below shows, that means the target span first,
        /// then the arguments.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static unsafe SFunc<TIn1, TOut> Create<TContext>(ref TContext context, IntPtr method)
        {
            // Views the context as raw bytes. The length is the size of TContext itself: a 12-byte
            // struct gives a 12-byte span. A reference type gives only the size of the reference
            // slot, not the object.
            Span<byte> span = MemoryMarshal.CreateSpan(ref Unsafe.As<TContext, byte>(ref context), Unsafe.SizeOf<TContext>());
            return new SFunc<TIn1, TOut>(span, method);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public TOut Invoke(TIn1 arg1)
        {
            return StackDelegateInvoker<SFunc<TIn1, TOut>, TIn1, TOut>.Invoke(this, arg1);
        }

        /// <summary>
        /// True for default(SFunc) or when Create was given IntPtr.Zero. The target span plays no
        /// part in the check.
        /// </summary>
        public bool IsNull
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get => m_method == IntPtr.Zero;
        }
    }

    /// <summary>
    /// Same layout and rules as the one-argument form; only the number of arguments passed on to
    /// the invoker differs.
    /// </summary>
    [StackDelegateMarker]
    public readonly ref struct SFunc<TIn1, TIn2, TOut>
    {
        readonly Span<byte> m_target;
        readonly IntPtr m_method;

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        SFunc(Span<byte> target, IntPtr method)
        {
            m_target = target;
            m_method = method;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static unsafe SFunc<TIn1, TIn2, TOut> Create<TContext>(ref TContext context, IntPtr method)
        {
            Span<byte> span = MemoryMarshal.CreateSpan(ref Unsafe.As<TContext, byte>(ref context), Unsafe.SizeOf<TContext>());
            return new SFunc<TIn1, TIn2, TOut>(span, method);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public TOut Invoke(TIn1 arg1, TIn2 arg2)
        {
            return StackDelegateInvoker<SFunc<TIn1, TIn2, TOut>, TIn1, TIn2, TOut>.Invoke(this, arg1, arg2);
        }

        public bool IsNull
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get => m_method == IntPtr.Zero;
        }
    }

    [StackDelegateMarker]
    public readonly ref struct SFunc<TIn1, TIn2, TIn3, TOut>
    {
        readonly Span<byte> m_target;
        readonly IntPtr m_method;

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        SFunc(Span<byte> target, IntPtr method)
        {
            m_target = target;
            m_method = method;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static unsafe SFunc<TIn1, TIn2, TIn3, TOut> Create<TContext>(ref TContext context, IntPtr method)
        {
            Span<byte> span = MemoryMarshal.CreateSpan(ref Unsafe.As<TContext, byte>(ref context), Unsafe.SizeOf<TContext>());
            return new SFunc<TIn1, TIn2, TIn3, TOut>(span, method);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public TOut Invoke(TIn1 arg1, TIn2 arg2, TIn3 arg3)
        {
            return StackDelegateInvoker<SFunc<TIn1, TIn2, TIn3, TOut>, TIn1, TIn2, TIn3, TOut>.Invoke(this, arg1, arg2, arg3);
        }

        public bool IsNull
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get => m_method == IntPtr.Zero;
        }
    }

    [StackDelegateMarker]
    public readonly ref struct SFunc<TIn1, TIn2, TIn3, TIn4, TOut>
    {
        readonly Span<byte> m_target;
        readonly IntPtr m_method;

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        SFunc(Span<byte> target, IntPtr method)
        {
            m_target = target;
            m_method = method;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static unsafe SFunc<TIn1, TIn2, TIn3, TIn4, TOut> Create<TContext>(ref TContext context, IntPtr method)
        {
            Span<byte> span = MemoryMarshal.CreateSpan(ref Unsafe.As<TContext, byte>(ref context), Unsafe.SizeOf<TContext>());
            return new SFunc<TIn1, TIn2, TIn3, TIn4, TOut>(span, method);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public TOut Invoke(TIn1 arg1, TIn2 arg2, TIn3 arg3, TIn4 arg4)
        {
            return StackDelegateInvoker<SFunc<TIn1, TIn2, TIn3, TIn4, TOut>, TIn1, TIn2, TIn3, TIn4, TOut>.Invoke(this, arg1, arg2, arg3, arg4);
        }

        public bool IsNull
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get => m_method == IntPtr.Zero;
        }
    }

    /// <summary>
    /// Uses the SFunc layout, with a signature fixed to two T values and an int result, for
    /// ordering comparisons.
    /// </summary>
    [StackDelegateMarker]
    public readonly ref struct SComparer<T>
    {
        readonly Span<byte> m_target;
        readonly IntPtr m_method;

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        SComparer(Span<byte> target, IntPtr method)
        {
            m_target = target;
            m_method = method;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static unsafe SComparer<T> Create<TContext>(ref TContext context, IntPtr method)
        {
            Span<byte> span = MemoryMarshal.CreateSpan(ref Unsafe.As<TContext, byte>(ref context), Unsafe.SizeOf<TContext>());
            return new SComparer<T>(span, method);
        }

        /// <summary>
        /// Wraps a <see cref="Comparison{T}"/>; the delegate is kept in a heap box that the context points into.
        /// </summary>
        public static unsafe SComparer<T> FromComparison(Comparison<T> comparison)
        {
            // The box gives the delegate reference a heap slot to point into. A local would leave
            // the span aimed at a stack slot that dies when this method returns.
            var box = new StrongBox<Comparison<T>>(comparison);
            // TContext is Comparison<T>, so the span covers just the box's reference slot. Pairs
            // it with InvokeComparison, whose signature matches the span-first convention.
            return Create(ref box.Value, (IntPtr)(delegate* managed<Span<byte>, T, T, int>)&InvokeComparison);
        }

        static int InvokeComparison(Span<byte> target, T a, T b)
        {
            // Reads the span's first bytes back as the Comparison<T> reference stored in the box,
            // then calls it with both values.
            return Unsafe.As<byte, Comparison<T>>(ref MemoryMarshal.GetReference(target))(a, b);
        }

        /// <summary>
        /// Arguments are taken by in to avoid copying large T values at this call.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public int Invoke(in T a, in T b)
        {
            return StackDelegateInvoker<SComparer<T>, T, T, int>.Invoke(this, a, b);
        }

        /// <summary>
        /// A comparer made by FromComparison always has a non-zero method pointer, so this is false
        /// for it even when the wrapped comparison is null.
        /// </summary>
        public bool IsNull
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get => m_method == IntPtr.Zero;
        }
    }
}
