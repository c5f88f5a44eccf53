/*
 * Holds, for each of eight stick directions, an angle in degrees measured clockwise from up (up 0,
 * right 90, down 180, left 270, diagonals halfway between) and a speed that defaults to 100.
 */
namespace keys2xinput_gui
{
    public class ThumbStick
    {
        /// <summary>
        /// Left at the default 0, which is straight up.
        /// </summary>
        public float up;
        public float left = 270.0f;
        public float right = 90.0f;
        public float down = 180.0f;
        public float left_up = 315.0f;
        public float right_up = 45.0f;
        public float left_down = 225.0f;
        public float right_down = 135.0f;
        public float speed_left = 100.0f;
        public float speed_right = 100.0f;
        public float speed_up = 100.0f;
        public float speed_down = 100.0f;
        public float speed_left_up = 100.0f;
        public float speed_right_up = 100.0f;
        public float speed_left_down = 100.0f;
        public float speed_right_down = 100.0f;
    }
}
