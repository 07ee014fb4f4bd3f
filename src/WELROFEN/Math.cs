/*
 * Easing curves, stepping helpers and an XZ-plane segment intersection test, with timing and scale
 * constants. MoveHandler and the scale handlers pass an elapsed timer through the easing curves
 * and combine it with those constants to give a position or scale factor.
 */
using UnityEngine;
using System;

namespace WELROFEN
{
    public class Math
    {
        public const float PIf = 3.14159274f;

        public const float BUBBLOID_MOVE_H_IN_TIME = 2;
        public const float BUBBLOID_MOVE_H_OUT_TIME = 2;
        public const float EXITMOVEMENT_SCALE_FACTOR = 0.5f;
        public const float EXITMOVEMENT_TIMER = 0.1f;
        public const float EXITMOVEMENT_TIMER2 = 0.25f;
        public const float BUBBLOID_SCALE_H_DOWN_FACTOR = 0.7f;
        public const float BUBBLOID_SCALE_H_DOWN_FACTOR2 = 0.2f;
        public const float BUBBLOID_SCALE_H_NORMAL_FACTOR = 1;
        public const float BUBBLOID_SCALE_H_TIMER_FACTOR = 2;

        /// <summary>
        /// Computes 3t² − 2t³ on the clamped input; t = 0.5 gives 0.5, and inputs outside 0..1 give
        /// 0 or 1.
        /// </summary>
        public static float SmoothStep(float t)
        {
            // Clamp the input.
            t = Mathf.Clamp(t, 0.0f, 1.0f);

            // Ease in and out.
            return (t * t * (3.0f - 2.0f * t));
        }

        public static float SmoothStepFast(float t)
        {
            return t * t;
        }

        public static float SmoothIn(float t)
        {
            return 1.5f * t - 0.5f * t * t * t;
        }

        // y = 1.5x - 0.5x^3
        public static float SmoothOut(float t)
        {
            return 1.5f * t - 0.5f * t*t*t;
        }

        public static float SmoothInOutFactor(float fTime, float fStartIn, float fInDelta, float fStartOut, float fOutDelta)
        {
            // The outside-window checks run first, so a zero fInDelta never reaches the division.
            // Example with ramp-in 0..1 and ramp-out 3..4: time 0.5 gives 0.5, time 2 gives 1 and
            // time 3.5 gives 0.5.
            if (fTime <= fStartIn)
                return 0;

            if (fTime >= fStartOut+fOutDelta)
                return 0;

            if (fTime > fStartIn + fInDelta && fTime < fStartOut)
                return 1;

            if (fTime <= fStartIn+fInDelta)
                return SmoothStep((fTime-fStartIn)/fInDelta);
        
            return 1-SmoothStep((fTime-fStartOut)/fOutDelta);
        }

        public static float StepToDesiredValue(float fCurr, float fDesired, float fMaxStep)
        {
            if (fCurr == fDesired)
                return fDesired;

            float fDiff = fDesired - fCurr;
            float fSign = fDiff > 0 ? 1 : -1;

            if (fDiff<0)
                fDiff = -fDiff;

            // Current 2, target 5 and step 1 give 3; target 2.5 instead returns 2.5 exactly,
            // without overshoot.
            if (fDiff>fMaxStep)
                return fCurr + fSign*fMaxStep;

            return fDesired;
        }

        public static Vector3 StepToDesiredVector3(Vector3 vCurr, Vector3 vDesired, float fMaxStep)
        {
            return vCurr + Vector3.ClampMagnitude(vDesired-vCurr, fMaxStep);
        }

        public static Color StepToDesiredColor(Color cCurr, Color cDesired, float fMaxStep)
        {
            // Color converts to Vector4, so the limit covers the RGB and alpha distance together.
            return Vector4.MoveTowards(cCurr, cDesired, fMaxStep);
        }

        public static float Random01()
        {
            return UnityEngine.Random.Range(0.0f, 1.0f);
        }
        
        public static float MoveHandler(bool bIn, ref Vector3 vOrgPos, ref Vector3 vDisPos, out Vector3 vOutPos, float fSpeedFactor, float fTimer)
        {
            if (fSpeedFactor > 1)
                fSpeedFactor = 1;

            // SmoothStep clamps, so the factor reaches 1 at fTimer = 2 and holds there; fTimer = 1
            // gives 0.5. Moving out runs from vOrgPos + vDisPos back to vOrgPos.
            float fStepF = Math.SmoothStep(fTimer / (bIn ? BUBBLOID_MOVE_H_IN_TIME : BUBBLOID_MOVE_H_OUT_TIME));
            vOutPos = vOrgPos + (bIn ? vDisPos * fStepF : vDisPos - vDisPos * fStepF);

            return fStepF;
        }

        public static float ScaleHandler2(bool bZoomOut, float fTimer, float scaleAmp = BUBBLOID_SCALE_H_DOWN_FACTOR2)
        {
            // With amplitude 0.2, zoom-out runs from 0.8 at t = 0 to 1.0 at t = 1 and keeps
            // growing past that, since SmoothStepFast does not clamp.
            return (bZoomOut ? (Math.SmoothStepFast(fTimer) * scaleAmp) : (Math.SmoothOut(Math.SmoothStep(fTimer)*scaleAmp))) + (1 - scaleAmp);
        }

        public static float ScaleHandler(bool bDown, float fSpeedFactor, float fTimer)
        {
            if (fSpeedFactor > 1)
                fSpeedFactor = 1;

            return (bDown ? (Math.SmoothStep(fTimer) * BUBBLOID_SCALE_H_DOWN_FACTOR) : (Math.SmoothOut(Math.SmoothStep(fTimer) * BUBBLOID_SCALE_H_DOWN_FACTOR))) + (1 - BUBBLOID_SCALE_H_DOWN_FACTOR);
        }

        public static bool LineSegmentsIntersection(Vector3 p1, Vector3 p2, Vector3 p3, Vector3 p4, out Vector3 intersection)
        {
            intersection = Vector3.zero;

            Vector3 d1 = p2 - p1;
            Vector3 d2 = p4 - p3;

            // Works in the XZ plane only; denom is the 2D cross product of the directions and is
            // zero for parallel or degenerate segments. Example: (0,0,0)–(2,0,0) against
            // (1,0,−1)–(1,0,1) gives denom 4 and t = u = 2, so the hit is (1,0,0).
            float denom = (d2.z * d1.x - d2.x * d1.z);

            if (Mathf.Abs(denom) > 0)
            {
                float t = d2.z * (p3.x - p1.x) - d2.x * (p3.z - p1.z);
                float u = d1.z * (p3.x - p1.x) - d1.x * (p3.z - p1.z);

                // t and u are scaled by denom, so this accepts t / denom in (0, 1], which excludes
                // p1 itself, and u / denom in [0, 1] along p3–p4.
                if (((t > 0 && t <= denom) || (t < 0 && t >= denom)) && ((u >= 0 && u <= denom) || (u <= 0 && u >= denom)))
                {
                    intersection = p1 + t * d1 / denom;
                    return true;
                }
                else return false;
            }
            else
            {
                return false;
            }
        }
    }
}
