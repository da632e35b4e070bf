/*
 * Runs command lists stored as JSON arrays in resources. RunCommandBuffer loads a list, reserves a
 * gtCommandBuffer from a fixed-size pool and stores a callback for that slot. DoCommand then walks
 * the commands: it handles End and Return itself and passes every other command to the slot's
 * callback or to the controller. The code treats the pool as a stack: the active buffer is GetEnd,
 * and its index, Count - 1, also indexes the two parallel arrays. OnAwake resets the manager
 * through Destroy and then Init, and DoCommand does nothing until SetController has been called.
 */
using System.Collections.Generic;
using System;
using pellaNo.Objects;
using pellaNo.Collections;
using MiniJSON;
using UnityEngine;

namespace pellaNo.Manager
{
    public abstract class gtCommandBufferController
    {
        public abstract bool HandleCommand(gtCommand cmd);
    }

    [System.Serializable]
    public class CommandManagerInfo
    {
        /// <summary>
        /// Sizes the pool and both parallel arrays, which caps how many command lists can be
        /// reserved at once.
        /// </summary>
        public int numberOfBuffers = 3;
        public string resourceFolder = "GameContent/CommandLists";
    }

    public sealed class gtCommandBufferManager : gtStaticComponent<gtCommandBufferManager>
    {
        public  delegate bool HandleCommandCB(gtCommand cmd);
        public  CommandManagerInfo managerInfo;

        /// <summary>
        /// Per pool slot, the last command handed to NextCommand; DoCommand's loop stops when the
        /// active command equals it, which happens when a handler returns false and the buffer does
        /// not advance.
        /// </summary>
        private gtCommand[]                     m_lastCmdBegunProcessing;
        private gtPool<gtCommandBuffer>         m_commandPool;
        private HandleCommandCB[]               m_commandCallbacks;
        private gtCommandBufferController       m_commandBufferController;
        private gtCommandBuffer                 m_activeCmdBuffer;
       
        /// <summary>
        /// Stays -1 until a command list has been initialized.
        /// </summary>
        private int                             m_currentBuffer                 = -1;

        public void Destroy()
        {
            if (m_commandPool != null)
            {
                m_commandPool.ReleaseAll();
                m_commandPool.Destroy();
            }

            m_commandPool               = null;
            m_commandBufferController   = null;
            m_lastCmdBegunProcessing    = null;
            m_activeCmdBuffer           = null;
        }

        public void Init()
        {
            m_commandPool = new gtPool<gtCommandBuffer>(managerInfo.numberOfBuffers);
            m_commandCallbacks = new HandleCommandCB[managerInfo.numberOfBuffers];
            m_lastCmdBegunProcessing = new gtCommand[managerInfo.numberOfBuffers];
            m_activeCmdBuffer = null;
        }

        public void SetController<T>() where T : gtCommandBufferController,new()
        {
            m_commandBufferController = new T();
        }

        public BlErrorCode RunCommandBuffer(string resourceName, HandleCommandCB callback)
        {
            List<object> data;
            BlErrorCode result = LoadData(resourceName , out data);

            if (result != BlErrorCode.kSuccess)
                return result;

            // Reserving is guarded by LoadData, which has already checked CanReserve.
            m_activeCmdBuffer = m_commandPool.Reserve();
            m_activeCmdBuffer.Clear();

            result = m_activeCmdBuffer.Init(data);

            if (result == BlErrorCode.kSuccess)
            {
                // The new buffer's slot is Count - 1: 0 for the first list, 1 for a list started
                // while another is reserved. Clearing the slot's last command keeps a stale entry
                // from stopping the loop at once.
                m_currentBuffer = (m_commandPool.Count - 1);
                m_lastCmdBegunProcessing[m_currentBuffer] = null;
                m_commandCallbacks[m_currentBuffer] = callback;
            }
            else
            {
                m_commandPool.Release(m_activeCmdBuffer);
                // On a bad list the buffer is released and the previous pool entry, if any,
                // becomes active again.
                m_activeCmdBuffer = m_commandPool.GetEnd();
            }

            // Returns the Init result, so callers can see a bad command list.
            return result;
        }

        public void DoCommand()
        {
            if (m_commandBufferController == null)
                return;

            gtCommand cmd = GetActiveCommand();

            while (cmd != null && cmd != GetCommandBegunProcessing())
            {
                bool moveToNextCommand = true;

                // End leaves the current jump without advancing; Return leaves jumps until the
                // buffer has no active command.
                if (cmd.Name == gtCommandBuffer.CommandNameEnd)
                {
                    moveToNextCommand = false;
                    m_activeCmdBuffer.LeaveJump();
                }
                else if (cmd.Name == gtCommandBuffer.CommandNameReturn)
                {
                    moveToNextCommand = false;

                    while (m_activeCmdBuffer.GetActiveCommand() != null)
                    {
                        m_activeCmdBuffer.LeaveJump();
                    }
                }
                else
                {
                    // A per-buffer callback takes precedence over the controller, and its result
                    // decides whether the buffer advances.
                    if (m_currentBuffer < m_commandCallbacks.Length && m_commandCallbacks[m_currentBuffer] != null)
                        moveToNextCommand = m_commandCallbacks[m_currentBuffer](cmd);
                    else if (m_commandBufferController != null)
                        moveToNextCommand = m_commandBufferController.HandleCommand(cmd);
                }

                cmd = NextCommand(moveToNextCommand, cmd); //If not, only one command is going to be analyzed.
            }

            // Whatever buffer is still active when the loop ends is cleared and released, and the
            // previous pool entry becomes active.
            if (m_activeCmdBuffer != null)
            {
                m_activeCmdBuffer.Clear();
                m_commandPool.Release(m_activeCmdBuffer);
                m_activeCmdBuffer = m_commandPool.GetEnd();
            }
        }

        public gtCommand GetActiveCommand()
        {
            if (m_activeCmdBuffer == null)
                return null;

            return m_activeCmdBuffer.GetActiveCommand();
        }

        public gtCommand GetCommandBegunProcessing()
        {
            if (m_lastCmdBegunProcessing == null)
                return null;

            // Indexes by Count - 1 rather than m_currentBuffer; the two agree whenever they are
            // set together as above.
            return m_lastCmdBegunProcessing[m_commandPool.Count - 1];
        }

        public void MoveToNextCommand()
        {
            if (m_activeCmdBuffer == null)
                return;

            m_activeCmdBuffer.MoveToNextCommand();
        }

        public bool HasActiveCommand()
        {
            if (m_activeCmdBuffer == null)
                return false;

            return (m_activeCmdBuffer.GetActiveCommand() != null);
        }

        protected override void OnAwake()
        {
            Destroy();
            Init();
        }

        private BlErrorCode LoadData(string resourceName , out List<object> commands)
        {
            commands = null;

            // Checking capacity first lets a full pool fail with kOutOfSpace before any file is
            // read.
            if (m_commandPool == null || !m_commandPool.CanReserve())
                return gtLogger.LogError(DEBUG_CHANNEL.MANAGERS, BlErrorCode.kOutOfSpace);

            if (string.IsNullOrEmpty(managerInfo.resourceFolder))
                return gtLogger.LogError(DEBUG_CHANNEL.MANAGERS, BlErrorCode.kBadData, "The command list directory is not set");

            TextAsset textAsset = null;

            BlErrorCode result = gtFileManager.LoadTextFileFromResource(managerInfo.resourceFolder, resourceName, out textAsset);

            if (result != BlErrorCode.kSuccess)
            {
                gtLogger.LogError(DEBUG_CHANNEL.MANAGERS, "Could not load command list: {0}{1}", managerInfo.resourceFolder, resourceName);
                return result;
            }

            // Null if the JSON root is an object rather than an array.
            commands = Json.Deserialize(textAsset.text) as List<object>;

            // Any text whose root is not a JSON array ends up as null here and is reported as bad
            // data.
            if (commands == null)
                return gtLogger.LogError(DEBUG_CHANNEL.MANAGERS, BlErrorCode.kBadData, string.Format("Could not parse json for command list: {0}", resourceName));

            return BlErrorCode.kSuccess;
        }

        private gtCommand NextCommand(bool moveToNextCommand , gtCommand cmd)
        {
            gtCommand                nextCmd = null;

            if (moveToNextCommand)   
                MoveToNextCommand();

            // Recorded before reading the next command, so when the handler did not advance, the
            // next command equals this one and DoCommand's loop stops.
            m_lastCmdBegunProcessing[m_currentBuffer] = cmd;
            nextCmd = GetActiveCommand();
            
            // The list is exhausted, so its slot is released and its callback dropped, and control
            // falls back to the previous list. For example, a nested list at slot 1 finishes,
            // Count drops to 1, and slot 0 continues from its active command.
            if (nextCmd == null)
            {
                m_commandPool.Release(m_activeCmdBuffer);
                m_commandCallbacks[m_currentBuffer] = null;
                m_currentBuffer = (m_commandPool.Count - 1);
                m_activeCmdBuffer = m_commandPool.GetEnd();

                nextCmd = GetActiveCommand();
            }

            return nextCmd;
        }
    }
}
