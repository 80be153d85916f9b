using System;

namespace Moon
{
    public sealed partial class CsvReader : IDisposable
    {
    }
}
