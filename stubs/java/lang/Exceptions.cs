// Replacements for the Java-style exceptions the framework throws and the game catches.
using System;

namespace java.lang
{
    public class RuntimeException : Exception
    {
        public RuntimeException(string message) : base(message)
        {
        }
    }

    // A save or resource file that cannot be read (e.g. it was written with another key).
    public class IllegalFileException : Exception
    {
        public IllegalFileException(string message) : base(message)
        {
        }
    }

    // A failed network connection; the status is the framework's error code.
    public class ConnectionException : Exception
    {
        private readonly int status;

        public ConnectionException(string message, int status) : base(message)
        {
            this.status = status;
        }

        public int GetStatus()
        {
            return status;
        }
    }

    // A failure of the framework's user interface layer, with its error code.
    public class UIException : Exception
    {
        private readonly int status;

        public UIException(string message, int status) : base(message)
        {
            this.status = status;
        }

        public int GetStatus()
        {
            return status;
        }
    }
}
