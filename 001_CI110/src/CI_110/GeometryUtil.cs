using System;
using System.Drawing;

namespace CI_110
{
    class GeometryUtil
    {
        public enum MouseDirection
        {
            Unknown = 0,
            Right = 1,
            Left = 2
        }

        /// <summary>
        /// Convert Coordinates (north is the 0 degree) to Degrees
        /// </summary>
        public static float XYToDegrees(Point xy, Point origin)
        {
            double angle = 0;

            // Screen Y grows downward, so a smaller Y means above the origin.
            if (xy.Y < origin.Y)
            {
                if (xy.X > origin.X)
                {
                    /* Quadrant one
                     */
                    angle = (double)(xy.X - origin.X) / (origin.Y - xy.Y);
                    angle = Math.Atan(angle);
                    angle = angle * 180 / Math.PI;
                }
                else if (xy.X < origin.X)
                {
                    /* Quadrant two
                     */
                    angle = (double)(origin.X - xy.X) / (origin.Y - xy.Y);
                    // Left of the vertical axis and above the origin gives a negative angle;
                    // adding 360 puts it in 270..360.
                    angle = Math.Atan(-angle);
                    angle = 360 + (angle * 180 / Math.PI);
                }
            }
            else if (xy.Y > origin.Y)
            {
                if (xy.X > origin.X)
                {
                    /* Quadrant four
                     */
                    angle = (double)(xy.X - origin.X) / (xy.Y - origin.Y);
                    angle = Math.Atan(-angle);
                    // Below the origin and to the right: 180 less the angle from the downward axis
                    // gives 90..180.
                    angle = 180 + (angle * 180 / Math.PI);
                }
                else if (xy.X < origin.X)
                {
                    /* Quadrant three
                     */
                    angle = (double)(origin.X - xy.X) / (xy.Y - origin.Y);
                    angle = Math.Atan(angle);
                    angle = 180 + (angle * 180 / Math.PI);
                }
                else
                {
                    // Straight below the origin
                    angle = 180;
                }
            }
            else if (xy.X > origin.X)
            {
                // Level with the origin: east is 90 and west 270.
                angle = 90;
            }
            else if (xy.X < origin.X)
            {
                angle = 270;
            }

            return (float)angle;
        }

        /// <summary>
        /// The result is Left when the angle decreased. Near north both angles are turned by 180
        /// first, so a move across the 0/360 wrap is judged by its short way round.
        /// </summary>
        public static MouseDirection getMouseDirection(float lastDegree, float newDegree)
        {
            if (lastDegree > 90 && lastDegree < 270)
            {
                if (lastDegree > newDegree)
                {
                    return MouseDirection.Left;
                }
                else return MouseDirection.Right;
            }
            else
            {
                if ((lastDegree + 180) % 360 > (newDegree + 180) % 360)
                {
                    return MouseDirection.Left;
                }
                else return MouseDirection.Right;
            }
        }
    }
}
