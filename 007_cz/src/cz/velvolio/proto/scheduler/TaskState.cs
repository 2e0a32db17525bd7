/*
 * Lists the states of a scheduled task as a protobuf-generated enum, with each member tied to its
 * wire name.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace cz.velvolio.proto.scheduler {

  #region Enums
  public enum TaskState {
    /// <summary>
    /// In proto3 an unset field reads as zero, so a missing state appears as Waiting.
    /// </summary>
    [pbr::OriginalName("WAITING")] Waiting = 0,
    [pbr::OriginalName("STARTING")] Starting = 1,
    [pbr::OriginalName("RUNNING")] Running = 2,
    [pbr::OriginalName("FINISHED")] Finished = 3,
    [pbr::OriginalName("FAILED")] Failed = 4,
    [pbr::OriginalName("KILLED")] Killed = 5,
  }

  #endregion

  #region Messages
  #endregion

}

#endregion Designer generated code
