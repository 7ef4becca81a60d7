using System;
using System.Security.Cryptography;
using System.Text;
using UnityEngine;

namespace Galvaro
{
    public static class GameUtils
    {
        public static readonly Vector2 VECTOR2_ZERO = Vector2.zero;
        public static readonly Vector2 VECTOR2_ONE = Vector2.one;

        /// <summary>
        /// Angle of way wayIndex in an n-way spread: even indexes step back from baseAngle and odd
        /// ones step forward, so 0, 1, 2, 3 give base, base + b, base - b, base + 2b.
        /// </summary>
        public static float GetShiftedAngle(int wayIndex, float baseAngle, float betweenAngle)
        {
            if (wayIndex % 2 == 0)
            {
                return baseAngle - betweenAngle * (wayIndex / 2);
            }

            return baseAngle + betweenAngle * ((wayIndex + 1) / 2);
        }

        /// <summary>
        /// Z rotation in degrees that turns the up axis of from towards to: 0 is up, 90 left,
        /// 180 down.
        /// </summary>
        public static float GetAngleFromTwoPosition(Transform from, Transform to)
        {
            Vector3 dir = to.position - from.position;
            return (float)Math.Atan2(-dir.x, dir.y) * Mathf.Rad2Deg;
        }

        /// <summary>
        /// An object tagged strTagName: the nearest to self when bNearest, else any one of them.
        /// Null when none is tagged so.
        /// </summary>
        public static Transform GetTransformFromTagName(string strTagName, bool bNearest, Transform self)
        {
            GameObject[] targets = GameObject.FindGameObjectsWithTag(strTagName);
            if (targets == null || targets.Length == 0)
            {
                return null;
            }

            if (!bNearest)
            {
                return targets[UnityEngine.Random.Range(0, targets.Length)].transform;
            }

            Transform nearest = null;
            float fMinDistance = float.MaxValue;
            foreach (GameObject target in targets)
            {
                float fDistance = (target.transform.position - self.position).sqrMagnitude;
                if (fDistance < fMinDistance)
                {
                    fMinDistance = fDistance;
                    nearest = target.transform;
                }
            }

            return nearest;
        }

        /// <summary>
        /// 64-bit fasthash (seed 0) of the UTF-8 bytes of the string.
        /// </summary>
        public static ulong FastHash64(string strSrc)
        {
            const ulong m = 0x880355f21e6d1965UL;
            byte[] bytes = Encoding.UTF8.GetBytes(strSrc ?? string.Empty);
            ulong h = (ulong)bytes.Length * m;
            int nBlocks = bytes.Length / 8;
            for (int i = 0; i < nBlocks; i++)
            {
                h ^= Mix(BitConverter.ToUInt64(bytes, i * 8));
                h *= m;
            }

            int nRest = bytes.Length & 7;
            if (nRest > 0)
            {
                ulong v = 0;
                for (int i = nRest - 1; i >= 0; i--)
                {
                    v = (v << 8) | bytes[nBlocks * 8 + i];
                }

                h ^= Mix(v);
                h *= m;
            }

            return Mix(h);
        }

        private static ulong Mix(ulong h)
        {
            h ^= h >> 23;
            h *= 0x2127599bf4325c37UL;
            h ^= h >> 47;
            return h;
        }

        /// <summary>
        /// Lower-case hex MD5 of the UTF-8 bytes of the string.
        /// </summary>
        public static string EncryptWithMD5(string strSrc)
        {
            return Convert.ToHexStringLower(MD5.HashData(Encoding.UTF8.GetBytes(strSrc)));
        }

        /// <summary>
        /// A proxy url is an absolute uri with a host, e.g. "http://proxy.example.com"; the
        /// connect state resolves that host.
        /// </summary>
        public static bool IsProxyUrl(string strUrl)
        {
            Uri uri;
            return Uri.TryCreate(strUrl, UriKind.Absolute, out uri) && !string.IsNullOrEmpty(uri.DnsSafeHost);
        }
    }
}
