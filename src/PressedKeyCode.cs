 public enum PressedKeyCode : int
        {
            ForwardPressed = 0,

            BackPressed = 1,

            LeftPressed = 2,

            RightPressed = 3,

            /// <summary>
            /// GunShotPressed is 4, after the four direction keys.
            /// </summary>
            GunShotPressed = 4
        }
