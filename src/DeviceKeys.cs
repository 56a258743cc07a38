namespace Ralnetec.ZALBEVIO {
  /// <summary>
  /// The keys of a device; the value is the key's index in the DeviceKeyCollection and its code
  /// in shortcuts and TCP messages, the name is its display name. Routing keys (IAB) are numbered
  /// from 1 like the cells they sit over: IAB1 = 0 .. IAB100 = 99, the second row IAB2_1 = 100 ..
  /// IAB2_100 = 199. The named keys use the codes 200 to 246.
  /// </summary>
  public enum DeviceKeys {
    #region Routing keys
    IAB1 = 0, IAB2, IAB3, IAB4, IAB5, IAB6, IAB7, IAB8, IAB9, IAB10,
    IAB11, IAB12, IAB13, IAB14, IAB15, IAB16, IAB17, IAB18, IAB19, IAB20,
    IAB21, IAB22, IAB23, IAB24, IAB25, IAB26, IAB27, IAB28, IAB29, IAB30,
    IAB31, IAB32, IAB33, IAB34, IAB35, IAB36, IAB37, IAB38, IAB39, IAB40,
    IAB41, IAB42, IAB43, IAB44, IAB45, IAB46, IAB47, IAB48, IAB49, IAB50,
    IAB51, IAB52, IAB53, IAB54, IAB55, IAB56, IAB57, IAB58, IAB59, IAB60,
    IAB61, IAB62, IAB63, IAB64, IAB65, IAB66, IAB67, IAB68, IAB69, IAB70,
    IAB71, IAB72, IAB73, IAB74, IAB75, IAB76, IAB77, IAB78, IAB79, IAB80,
    IAB81, IAB82, IAB83, IAB84, IAB85, IAB86, IAB87, IAB88, IAB89, IAB90,
    IAB91, IAB92, IAB93, IAB94, IAB95, IAB96, IAB97, IAB98, IAB99, IAB100,
    IAB2_1 = 100, IAB2_2, IAB2_3, IAB2_4, IAB2_5, IAB2_6, IAB2_7, IAB2_8, IAB2_9, IAB2_10,
    IAB2_11, IAB2_12, IAB2_13, IAB2_14, IAB2_15, IAB2_16, IAB2_17, IAB2_18, IAB2_19, IAB2_20,
    IAB2_21, IAB2_22, IAB2_23, IAB2_24, IAB2_25, IAB2_26, IAB2_27, IAB2_28, IAB2_29, IAB2_30,
    IAB2_31, IAB2_32, IAB2_33, IAB2_34, IAB2_35, IAB2_36, IAB2_37, IAB2_38, IAB2_39, IAB2_40,
    IAB2_41, IAB2_42, IAB2_43, IAB2_44, IAB2_45, IAB2_46, IAB2_47, IAB2_48, IAB2_49, IAB2_50,
    IAB2_51, IAB2_52, IAB2_53, IAB2_54, IAB2_55, IAB2_56, IAB2_57, IAB2_58, IAB2_59, IAB2_60,
    IAB2_61, IAB2_62, IAB2_63, IAB2_64, IAB2_65, IAB2_66, IAB2_67, IAB2_68, IAB2_69, IAB2_70,
    IAB2_71, IAB2_72, IAB2_73, IAB2_74, IAB2_75, IAB2_76, IAB2_77, IAB2_78, IAB2_79, IAB2_80,
    IAB2_81, IAB2_82, IAB2_83, IAB2_84, IAB2_85, IAB2_86, IAB2_87, IAB2_88, IAB2_89, IAB2_90,
    IAB2_91, IAB2_92, IAB2_93, IAB2_94, IAB2_95, IAB2_96, IAB2_97, IAB2_98, IAB2_99, IAB2_100,
    #endregion
    #region Named keys
    BK1 = 200, BK2 = 201, BK3 = 202, BK4 = 203, BK5 = 204, BK6 = 205, BK7 = 206, BK8 = 207,
    LUp = 208, LLeft = 209, LDown = 210, LRight = 211, LSelect = 212, LSpecial = 213, LT = 214, LSpace = 215,
    RUp = 216, RLeft = 217, RDown = 218, RRight = 219, RSelect = 220, RSpecial = 221, RT = 222, RSpace = 223,
    LZoomUp = 224, LZoomDown = 225, RZoomUp = 226, RZoomDown = 227,
    MoveUp = 228, MoveLeft = 229, MoveDown = 230, MoveRight = 231,
    MoveUp2 = 232, MoveLeft2 = 233, MoveDown2 = 234, MoveRight2 = 235,
    Back = 236, Home = 237, Esc = 238,
    LGesture = 239, RGesture = 240,
    F1 = 241, F2 = 242, F3 = 243, F4 = 244, F5 = 245, F6 = 246
    #endregion
  }
}
