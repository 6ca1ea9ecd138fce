/*
 * Messages for per-user ban and favorite lists, for protobuf-net and XmlSerializer. BanUserRequest
 * names a user by UserId and adds a comment. BannedUsersList returns BannedUser entries that carry
 * a UserInfoCropped with the comment. FavoriteUsersList returns UserInfoCropped values directly,
 * with no comment.
 */
namespace MelteLio.StrategyX.Common.Api
{
  using System;
  using System.Collections.Generic;
  using System.Xml.Serialization;
  using ProtoBuf;

  /// <summary>
  /// Both members are required, so Comment is written even when it is empty.
  /// </summary>
  [System.Serializable]
  [XmlType(TypeName = @"BanUserRequest")]
  [ProtoContract(Name=@"BanUserRequest")]
  public class BanUserRequest : IExtensible
  {
    private UserId _User;
    
    [XmlElement(@"User", Order = 1)]
    [ProtoMember(1, IsRequired = true, Name=@"User", DataFormat = DataFormat.Default)]
    public UserId User
    {
      get { return this._User; }
      set { this._User = value; }
    }
    private string _Comment;
    
    [XmlElement(@"Comment", Order = 2)]
    [ProtoMember(2, IsRequired = true, Name=@"Comment", DataFormat = DataFormat.Default)]
    public string Comment
    {
      get { return this._Comment; }
      set { this._Comment = value; }
    }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Identifies the user through UserInfoCropped, not through UserId as BanUserRequest does.
  /// </summary>
  [System.Serializable]
  [XmlType(TypeName = @"BannedUser")]
  [ProtoContract(Name=@"BannedUser")]
  public class BannedUser : IExtensible
  {
    private UserInfoCropped _User;
    
    [XmlElement(@"User", Order = 1)]
    [ProtoMember(1, IsRequired = true, Name=@"User", DataFormat = DataFormat.Default)]
    public UserInfoCropped User
    {
      get { return this._User; }
      set { this._User = value; }
    }
    private string _Comment;
    
    [XmlElement(@"Comment", Order = 2)]
    [ProtoMember(2, IsRequired = true, Name=@"Comment", DataFormat = DataFormat.Default)]
    public string Comment
    {
      get { return this._Comment; }
      set { this._Comment = value; }
    }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [System.Serializable]
  [XmlType(TypeName = @"BannedUsersList")]
  [ProtoContract(Name=@"BannedUsersList")]
  public class BannedUsersList : IExtensible
  {
    /// <summary>
    /// Empty list by default. An empty list writes no tag 1, and a reader still gets an empty list
    /// because the initializer runs on construction.
    /// </summary>
    private List<BannedUser> _Users = new List<BannedUser>();
    
    [XmlElement(@"Users", Order = 1)]
    [ProtoMember(1, Name=@"Users", DataFormat = DataFormat.Default)]
    public List<BannedUser> Users
    {
      get { return this._Users; }
      set { this._Users = value; }
    }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [System.Serializable]
  [XmlType(TypeName = @"FavoriteUsersList")]
  [ProtoContract(Name=@"FavoriteUsersList")]
  public class FavoriteUsersList : IExtensible
  {
    /// <summary>
    /// Follows the same pattern as BannedUsersList, but stores the users directly with no per-user
    /// comment.
    /// </summary>
    private List<UserInfoCropped> _Users = new List<UserInfoCropped>();
    
    [XmlElement(@"Users", Order = 1)]
    [ProtoMember(1, Name=@"Users", DataFormat = DataFormat.Default)]
    public List<UserInfoCropped> Users
    {
      get { return this._Users; }
      set { this._Users = value; }
    }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
