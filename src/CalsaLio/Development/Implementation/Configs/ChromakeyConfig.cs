/*
 * Config asset holding the chromakey color that the dev toggle action reads.
 */
using CalsaLio.Config;
using UnityEngine;

namespace CalsaLio.Development.Implementation.Configs
{
    [CreateAssetMenu(fileName = "ChromakeyConfig.asset", menuName = "CalsaLio/Development/ChromakeyConfig")]
    public class ChromakeyConfig : AbstractConfig
    {
        /// <summary>
        /// Green unless set on the asset.
        /// </summary>
        [SerializeField] private Color color = Color.green;

        public Color Color => color;
	}
}
