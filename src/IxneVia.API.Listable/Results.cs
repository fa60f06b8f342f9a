namespace IxneVia.API.Listable
{
    /// <summary>
    /// Callback results that serialize to JSON as {"status": ...}.
    /// </summary>
    public class Success<T>
    {
        public Success(T i_Status)
        {
            status = i_Status;
        }

        public T status { get; private set; }
    }

    /// <summary>
    /// Serializes to JSON as {"status": ..., "error": ...}.
    /// </summary>
    public class Error<T1, T2>
    {
        public Error(T1 i_Status, T2 i_Error)
        {
            status = i_Status;
            error = i_Error;
        }

        public T1 status { get; private set; }

        public T2 error { get; private set; }
    }

    /// <summary>
    /// An error with the items that failed, e.g. each file that could not be published with its
    /// error code.
    /// </summary>
    public class Error<T1, T2, T3> : Error<T1, T2>
    {
        public Error(T1 i_Status, T2 i_Error, T3 i_FailedItems) : base(i_Status, i_Error)
        {
            failedItems = i_FailedItems;
        }

        public T3 failedItems { get; private set; }
    }
}
