/*
 * Holds one texture's path and mapping parameters, and Reset puts every field back to its default.
 */
using System;

namespace RevitExporter
{
    /// <summary>
    /// 记录贴图信息
    /// 图片白天和黑夜贴图只记录一份 
    /// </summary>
    public class TextureInfo
    {
        public bool IsDirty;
        public string strPath;
        public float fScaleU;
        public float fScaleV;
        public float fOffsetU;
        public float fOffsetV;
        public float fRotationAngle;
        public float fBrightness;
        public UInt32 uModifyTime;

        public TextureInfo()
        {
            // Constructing and resetting yield the same state.
            this.Reset();
        }

        public void Reset()
        {
            // Defaults are an identity mapping: scale 1, no offset or rotation, brightness 1, an
            // empty path and a modify time of 0; IsDirty starts true.
            this.IsDirty = true;
            this.uModifyTime = 0;
            this.fScaleU = 1.0F;
            this.fScaleV = 1.0F;
            this.fOffsetU = 0.0F;
            this.fOffsetV = 0.0F;
            this.fRotationAngle = 0.0F;
            this.fBrightness = 1.0F; 
            this.strPath = "";
        }
    }
}
