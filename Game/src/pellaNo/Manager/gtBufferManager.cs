using pellaNo.Collections;
using pellaNo.Objects;
using UnityEngine;

namespace pellaNo.Manager
{
    /// <summary>
    /// Editor-facing sizes for one buffer. bufferSize is in kilobytes; Create multiplies it by
    /// 1000, so the default 1024 gives a 1,024,000 byte buffer.
    /// </summary>
    [System.Serializable]
    public class BufferInfo
    {
        [HideInInspector]
        public bool showBuffer;
        public bool lockBufferSize;
        /// <summary>
        /// Not read by gtBufferManager; -1 is the default before any index is assigned.
        /// </summary>
        public int bufferIndex = -1;
        public float bufferSize = 1024f;
    }

    /// <summary>
    /// Used to manage buffers for data-heavy processing such as decompression.
    /// Two buffers are used as defaults. A primary buffer for loading files and
    /// a serialization buffer for saving them.<br /> The buffer pool is used only
    /// for quickly processing different files without waiting for the default buffers
    /// to be cleared and returned. You can lock buffers if they are using absolute memory
    /// addresses in certain areas.<br /> The buffer pool is initiated with a counter that
    /// determines the total number of buffers that can be reserved at one time. The buffers
    /// are allocated dynamically with the amounts specified in the Create call.
    /// </summary>
    public static class gtBufferManager
    {
        /// <summary>
        /// The primary and serialization buffers never enter the pool; FreeBuffer only clears them,
        /// so they stay allocated until Destroy.
        /// </summary>
        static gtBuffer primaryLoadBuffer = null;   ///< The primary buffer used for loading files
        static gtBuffer serializationBuffer;        ///< The buffer used for saving files
        static gtPool<gtBuffer> bufferPool;            ///< The buffer pool
        /// <summary>
        /// Incremented on every pool reservation and decremented on every pool release, so it
        /// should track the pool's reserved count.
        /// </summary>
        static int allocCount;                    ///< Track the number of allocations math with the pool counter
        public static bool enableLogging;            ///< Enable buffer messages

        /// <summary>
        /// Create buffer for loading files.
        /// </summary>
        /// <param name="primaryBufferSize">Size of primary buffer in bytes</param>
        /// <param name="serializationBufferSize">Size of serialization buffer in bytes</param>
        /// <param name="bufferPoolSize">Size of the buffer pool</param>
        /// <param name="lockPBufferSize">Lock the buffer of primary size so it can't be reallocated if size is smaller than required</param>
        /// <param name="lockSBufferSize">Lock the buffer of serialization size so it can't be reallocated if size is smaller than required</param>
        public static void Create(int primaryBufferSize = (2 << 20), int serializationBufferSize = (1 << 20), int bufferPoolSize = 3, bool lockPBufferSize = true, bool lockSBufferSize = false)
        {
            if (primaryLoadBuffer == null)
                primaryLoadBuffer = new gtBuffer(primaryBufferSize, lockPBufferSize);
            if (serializationBuffer == null)
                serializationBuffer = new gtBuffer(serializationBufferSize, lockSBufferSize);
            if (bufferPool == null)
                bufferPool = new gtPool<gtBuffer>(bufferPoolSize);
        }

        /// <summary>
        /// Sizes here are in kilobytes, scaled by 1000 rather than 1024. Negative sizes fall back
        /// to 1024, and this rewrites the caller's BufferInfo objects.
        /// </summary>
        public static void Create(BufferInfo primaryLoadBufferInfo, BufferInfo serializationBufferInfo, int loadBufferCount)
        {
            primaryLoadBufferInfo.bufferSize = primaryLoadBufferInfo.bufferSize < 0 ? 1024 : primaryLoadBufferInfo.bufferSize;
            serializationBufferInfo.bufferSize = serializationBufferInfo.bufferSize < 0 ? 1024 : serializationBufferInfo.bufferSize;
            // A locked primary buffer cannot grow, so 256 or less is fatal here, while the same
            // case for the serialization buffer only logs a warning.
            if (primaryLoadBufferInfo.bufferSize <= 256 && primaryLoadBufferInfo.lockBufferSize)
                throw new gtException("Primary buffer has a locked size and is smaller than 256kb", BlErrorCode.kOutOfMemory);
            if (serializationBufferInfo.bufferSize <= 256 && serializationBufferInfo.lockBufferSize)
                gtLogger.LogWarning(DEBUG_CHANNEL.MANAGERS, "Serialization buffer has a locked size and is smaller than 256kb");
            // The float to int cast truncates, so 0.5 becomes 500 bytes. Sizes above about
            // 2,147,483 overflow int.
            if (primaryLoadBuffer == null)
                primaryLoadBuffer = new gtBuffer((int)(primaryLoadBufferInfo.bufferSize * 1000), primaryLoadBufferInfo.lockBufferSize);
            if (serializationBuffer == null)
                serializationBuffer = new gtBuffer((int)(serializationBufferInfo.bufferSize * 1000), serializationBufferInfo.lockBufferSize);
            if (bufferPool == null)
            {
                // A count of zero or less still gives a pool of one, so GetBufferFromPool always
                // has at least one slot.
                if (loadBufferCount > 0)
                    bufferPool = new gtPool<gtBuffer>(loadBufferCount);
                else
                    bufferPool = new gtPool<gtBuffer>(1);
            }
        }
        /// <summary>
        /// Destroy the buffer manager and any buffers that were allocated.
        /// </summary>
        public static void Destroy()
        {
            // Each reference is nulled even if clearing did nothing, so a following Create builds
            // fresh buffers with the new sizes.
            if (primaryLoadBuffer != null)
                primaryLoadBuffer.Clear();
            primaryLoadBuffer = null;
            if (serializationBuffer != null)
                serializationBuffer.Clear();
            serializationBuffer = null;
            if (bufferPool != null)
                bufferPool.ReleaseAll();
            bufferPool = null;
        }
        /// <summary>
        /// Sanity check the buffers.
        /// </summary>
        /// <returns>true when buffers are initialized and valid</returns>
        public static bool SanityCheck()
        {
            // The serialization buffer is not checked, so a true result does not guarantee
            // GetSerializationBuffer can run.
            return primaryLoadBuffer != null && bufferPool != null;
        }
        /// <summary>
        /// Indicates whether the primary load buffer is ready to use
        /// </summary>
        /// <returns>true when busy</returns>
        public static bool IsPrimaryBufferBusy()
        {
            // Throws NullReferenceException when called before Create or after Destroy.
            return primaryLoadBuffer.IsBusy;
        }
        /// <summary>
        /// Retrieves the primary load buffer
        /// </summary>
        /// <returns>Handle to the primary load buffer</returns>
        /// <exception cref="gtException">If load is locked</exception>
        public static gtBuffer GetPrimaryLoadBuffer()
        {
            if (Debug.isDebugBuild && enableLogging)
                gtLogger.LogWarning(DEBUG_CHANNEL.MANAGERS, "Retrieving Primary Load Buffer");
            // The default buffers are single-owner. A caller must pass the buffer back to
            // FreeBuffer before the next Get, or this throws.
            if (primaryLoadBuffer.IsBusy)
                throw new gtException("Primary load buffer busy. Make sure buffer was freed correctly", BlErrorCode.kBadOperation);
            // Lock marks the buffer busy and Clear resets its contents, so every caller starts
            // with an empty buffer it owns.
            primaryLoadBuffer.Lock();
            primaryLoadBuffer.Clear();
            return primaryLoadBuffer;
        }
        /// <summary>
        /// Indicates whether the serialization buffer is ready to use
        /// </summary>
        /// <returns>true when busy</returns>
        public static bool IsSerializationBufferBusy()
        {
            return serializationBuffer.IsBusy;
        }
        /// <summary>
        /// Retrieves the serialization buffer
        /// </summary>
        /// <returns>Handle to the serialization buffer</returns>
        /// <exception cref="gtException">If load is locked</exception>
        public static gtBuffer GetSerializationBuffer()
        {
            // Same single-owner rule as the primary buffer: two overlapping saves throw on the
            // second request.
            if (serializationBuffer.IsBusy)
                throw new gtException("Serialization buffer busy. Make sure buffer was freed correctly", BlErrorCode.kBadOperation);
            serializationBuffer.Lock();
            serializationBuffer.Clear();
            return serializationBuffer;
        }
        /// <summary>
        /// Retrieve a buffer from the pool.
        /// </summary>
        /// <returns>Handle to an available buffer. null if pool is full</returns>
        public static gtBuffer GetBufferFromPool()
        {
            // On a missing or exhausted pool this logs and returns null rather than throwing, so
            // callers must null-check.
            if (bufferPool == null || !bufferPool.CanReserve())
            {
                gtLogger.LogError(DEBUG_CHANNEL.MANAGERS, BlErrorCode.kBadHandle);
                return null;
            }

            allocCount++;

            gtBuffer buffer = bufferPool.Reserve();

            if (enableLogging)
                gtLogger.LogWarning(DEBUG_CHANNEL.MANAGERS, "Reserving Buffer [{0} reserved]", bufferPool.Count);

            return buffer;
        }
        /// <summary>
        /// Release a buffer. A null buffer is logged and ignored. The primary and serialization buffers are only cleared.
        /// </summary>
        /// <param name="buffer"></param>
        public static void FreeBuffer(gtBuffer buffer)
        {
            if (buffer == null)
            {
                gtLogger.LogError(DEBUG_CHANNEL.MANAGERS, BlErrorCode.kBadHandle);
                return;
            }
            
            // A buffer still marked busy is left untouched, including its data. Its lock must be
            // released before freeing.
            if (buffer.IsBusy)
            {
                gtLogger.LogWarning(DEBUG_CHANNEL.MANAGERS, "Buffer is busy and cannot be freed");
                return;
            }
            buffer.Clear();
            // check if buffer should be returned to the pool 
            // If it was the default load buffer or default save buffer, return without releasing it to the pool.
            if (buffer == primaryLoadBuffer || buffer == serializationBuffer)
                return;
            // Reached only for pool buffers. Freeing the same pool buffer twice decrements the
            // count twice.
            allocCount--;
            bufferPool.Release(buffer);

            if (enableLogging)
                gtLogger.LogWarning(DEBUG_CHANNEL.MANAGERS, "Freeing Buffer [{0} remaining]", bufferPool.Count);
        }
    }
}
