/*
 * Serializable rectangle on the kingdom map, stored as a corner (X, Y) plus Width and Height and
 * carried by protobuf-net and XmlSerializer. The location constructor shrinks the size so the far
 * edges stay inside the map. ClipArea brings both corners into range through KingdomLocationEx.
 * The Contains overloads test points and nested areas against half-open bounds.
 */
using System;
using System.Xml.Serialization;
using ProtoBuf;

namespace MelteLio.StrategyX.Common.Api
{
    [Serializable]
    [ProtoContract(Name = @"KingdomArea")]
    [XmlType(TypeName = @"KingdomArea")]
    public class KingdomArea : IExtensible
    {
        private int _X;
        private int _Y;
        private int _Width;
        private int _Height;

        /// <summary>
        /// XmlSerializer needs this public parameterless constructor to create instances before it
        /// sets their properties.
        /// </summary>
        public KingdomArea()
        {
        }
        
        public KingdomArea(KingdomLocation location, int width, int height)
        {
            _X = location.X;
            _Y = location.Y;
            _Width = width;
            _Height = height;
            
            // Only the far edges are clamped. With X 95 and width 10 on a map 100 wide, 95 + 10 -
            // 1 = 104 lies past the last column, so Width becomes 5.
            if (_X + _Width - 1 >= GD.GDConsts.KingdomMapWidth)
                _Width = GD.GDConsts.KingdomMapWidth - _X;
            if (_Y + _Height - 1 >= GD.GDConsts.KingdomMapHeight)
                _Height = GD.GDConsts.KingdomMapHeight - _Y;
        }

        [ProtoMember(1, IsRequired = true, Name = @"X", DataFormat = DataFormat.TwosComplement)]
        [XmlElement(@"X", Order = 1)]
        public int X
        {
            get { return _X; }
            set { _X = value; }
        }

        [ProtoMember(2, IsRequired = true, Name = @"Y", DataFormat = DataFormat.TwosComplement)]
        [XmlElement(@"Y", Order = 2)]
        public int Y
        {
            get { return _Y; }
            set { _Y = value; }
        }

        [ProtoMember(3, IsRequired = true, Name = @"Width", DataFormat = DataFormat.TwosComplement)]
        [XmlElement(@"Width", Order = 3)]
        public int Width
        {
            get { return _Width; }
            set { _Width = value; }
        }

        [ProtoMember(4, IsRequired = true, Name = @"Height", DataFormat = DataFormat.TwosComplement)]
        [XmlElement(@"Height", Order = 4)]
        public int Height
        {
            get { return _Height; }
            set { _Height = value; }
        }

        public bool Contains(KingdomLocation location)
        {
            return location != null && Contains(location.X, location.Y);
        }

        public bool Contains(int x, int y)
        {
            // The bounds are half-open, so an area at X 10 with width 5 covers columns 10 through
            // 14.
            return x >= _X && x < _X + _Width &&
                   y >= _Y && y < _Y + _Height;
        }

        public bool Contains(KingdomArea area)
        {
            // The inner area may share edges with this one, and a null area is never contained.
            return area != null &&
                   area.X >= _X && area.X + area.Width <= _X + _Width &&
                   area.Y >= _Y && area.Y + area.Height <= _Y + _Height;
        }

        public KingdomArea ClipArea()
        {
            int clipX1, clipY1;
            KingdomLocationEx.ClipLocation(_X, _Y, out clipX1, out clipY1);

            int clipX2, clipY2;
            // The exclusive far corner is clipped as well, and the size worked out from the two
            // clipped corners passes through the clamping constructor again.
            KingdomLocationEx.ClipLocation(_X + _Width, _Y + _Height, out clipX2, out clipY2);

            return new KingdomArea(new KingdomLocation(clipX1, clipY1), clipX2 - clipX1, clipY2 - clipY1);
        }

        public override string ToString()
        {
            return string.Format("{0}: {1}, {2}: {3}, {4}: {5}, {6}: {7}",
                "X", X, "Y", Y, "Width", Width, "Height", Height);
        }

        /// <summary>
        /// This holds protobuf fields the class does not declare, so they survive a read and
        /// re-write.
        /// </summary>
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
