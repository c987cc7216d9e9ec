// Stand-in for the host program's data model: the host's own assembly cannot be had.
using System;
using System.Collections.Generic;
using torneTec.EIF.Object;

namespace TorneTec.Hbc.Data
{
    /// <summary>
    /// The access to the data model.
    /// </summary>
    public class Access
    {
        private Dictionary<string, Dictionary<IObjectBase, object>> values = new Dictionary<string, Dictionary<IObjectBase, object>>();

        /// <summary>
        /// The default constructor of this class
        /// </summary>
        public Access()
        {
            DataAspect = new DataAspect(this);
            TransactionAspect = new TransactionAspect();
        }

        public DataAspect DataAspect { get; private set; }

        public TransactionAspect TransactionAspect { get; private set; }

        internal Dictionary<IObjectBase, object> Values(string name)
        {
            Dictionary<IObjectBase, object> named;
            if (!values.TryGetValue(name, out named))
            {
                named = new Dictionary<IObjectBase, object>();
                values.Add(name, named);
            }
            return named;
        }
    }

    /// <summary>
    /// Reads and writes the named values of the data model's objects.
    /// </summary>
    public class DataAspect
    {
        private Access access;

        internal DataAspect(Access access)
        {
            this.access = access;
        }

        /// <summary>
        /// This method returns the accessor for the value of the given name.
        /// </summary>
        /// <param name="name">The name of the value</param>
        /// <returns>The accessor</returns>
        public IDataAccessor<T> GetDataAccessor<T>(string name)
        {
            return new DataAccessor<T>(access.Values(name), access.TransactionAspect);
        }
    }

    /// <summary>
    /// Reads and writes one named value of the data model's objects.
    /// </summary>
    public interface IDataAccessor<T>
    {
        T GetValue(IObjectBase obj);

        void SetValue(IObjectBase obj, T value);
    }

    internal class DataAccessor<T> : IDataAccessor<T>
    {
        private Dictionary<IObjectBase, object> values;
        private TransactionAspect transactions;

        internal DataAccessor(Dictionary<IObjectBase, object> values, TransactionAspect transactions)
        {
            this.values = values;
            this.transactions = transactions;
        }

        public T GetValue(IObjectBase obj)
        {
            object value;
            return values.TryGetValue(obj, out value) ? (T)value : default(T);
        }

        public void SetValue(IObjectBase obj, T value)
        {
            if (transactions.Open == null)
            {
                throw new InvalidOperationException("The data model is written only inside a write transaction.");
            }
            values[obj] = value;
        }
    }

    /// <summary>
    /// A write transaction on the data model.
    /// </summary>
    public interface IAccessTransaction
    {
    }

    /// <summary>
    /// Starts and ends the write transactions on the data model.
    /// </summary>
    public class TransactionAspect
    {
        private class AccessTransaction : IAccessTransaction
        {
        }

        internal IAccessTransaction Open { get; private set; }

        /// <summary>
        /// This method starts a write transaction.
        /// </summary>
        /// <param name="option">The host's option for the transaction; the stand-in has no use for it</param>
        /// <returns>The transaction</returns>
        public IAccessTransaction StartWriteTransaction(bool option)
        {
            if (Open != null)
            {
                throw new InvalidOperationException("A write transaction is already open.");
            }
            Open = new AccessTransaction();
            return Open;
        }

        /// <summary>
        /// This method ends the given write transaction.
        /// </summary>
        /// <param name="trans">The transaction</param>
        public void EndWriteTransaction(IAccessTransaction trans)
        {
            if (trans == null || trans != Open)
            {
                throw new InvalidOperationException("The transaction is not the open one.");
            }
            Open = null;
        }
    }
}
