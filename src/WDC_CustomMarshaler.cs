using System;
using System.Runtime.InteropServices;

namespace Melratia.wdapi_dotnet
{
    /// <summary>
    /// Base class for custom marshaldrs
    /// </summary>
    public abstract class WDC_CustomMarshaler : ICustomMarshaler
    {
        #region Methods: ICustomMarshaler
        /// <summary>
        /// abstract: Converts the unmanaged data to managed data.
        /// </summary>
        /// <param name="pNativeData">A pointer to the unmanaged data to be wrapped.</param>
        /// <returns>A System.Object that represents the managed view of the unmanaged data.</returns>
        public abstract object MarshalNativeToManaged(IntPtr pNativeData);
        /// <summary>
        /// abstract: Converts the managed data to unmanaged data.
        /// </summary>
        /// <param name="ManagedObj">The managed object to be converted.</param>
        /// <returns>An System.IntPtr that represents the unmanaged view of the managed object.</returns>
        public abstract IntPtr MarshalManagedToNative(object ManagedObj);
        /// <summary>
        /// abstract: Returns the size of the native data to be marshaled.
        /// </summary>
        /// <returns>The size, in bytes , of the native data.</returns>
        public abstract int GetNativeDataSize();
        /// <summary>
        /// abstract: Performs necessary cleanup of the unmanaged data when it is no longer needed.
        /// </summary>
        /// <param name="pNativeData">A pointer to the unmanaged data to be destroyed.</param>
        public abstract void CleanUpNativeData(IntPtr pNativeData);
        /// <summary>
        /// abstract: Performs necessary cleanup of the managed data when it is no longer needed.
        /// </summary>
        /// <param name="ManagedObj">The managed object to be destroyed.</param>
        public abstract void CleanUpManagedData(object ManagedObj);
        #endregion

        #region Methods: native records
        /// <summary>
        /// Reads nCount native records of T, laid out one after another from pNativeData,
        /// into the first nCount entries of array.
        /// </summary>
        /// <param name="pNativeData">A pointer to the first native record.</param>
        /// <param name="array">The managed array to fill.</param>
        /// <param name="nCount">The number of records to read.</param>
        protected static void PtrToArray<T>(IntPtr pNativeData, T[] array, int nCount) where T : struct
        {
            int nSize = Marshal.SizeOf<T>();
            for (int i = 0; i < nCount; i++)
                array[i] = Marshal.PtrToStructure<T>(pNativeData + i * nSize);
        }
        #endregion
    }
}
