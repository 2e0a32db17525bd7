/*
 * Lists the engine modules as a protobuf-generated enum, with each member tied to its wire name.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace cz.velvolio.proto.v2t.engine {

  #region Enums
  /// <summary>
  /// Engine modules
  /// </summary>
  public enum EngineModule {
    /// <summary>
    /// Zero is what an unset field reads as, so a missing module appears as ModuleNone.
    /// </summary>
    [pbr::OriginalName("MODULE_NONE")] ModuleNone = 0,
    [pbr::OriginalName("MODULE_VAD")] ModuleVad = 1,
    /// <summary>
    /// Parsing maps wire numbers to members by value, so these numbers, not their order, identify
    /// each module.
    /// </summary>
    [pbr::OriginalName("MODULE_V2T")] ModuleV2T = 5,
    [pbr::OriginalName("MODULE_PPC")] ModulePpc = 11,
    [pbr::OriginalName("MODULE_PNC")] ModulePnc = 15,
  }

  #endregion

  #region Messages
  #endregion

}

#endregion Designer generated code
