/*
 * Serializable device type with explicit values: Supported is 1, NotSupported is 2.
 */
using System;

namespace TorbeVik.Voice.Base.AudioControl
{
    [Serializable]
	public enum InputDeviceType
    {
        Supported = 1,
        NotSupported = 2
    }
}
