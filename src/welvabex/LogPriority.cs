using System;
using UnityEngine;

namespace welvabex
{
    /// <summary>
    /// Log 优先级：Log < Debug < Info < Warn < Assert < Error < Exception
    /// </summary>
    public enum LogPriority
    {
        /// <summary>
        /// 异常信息
        /// </summary>
        Exception = 6,
        /// <summary>
        /// 错误信息
        /// </summary>
        Error = 5,
        /// <summary>
        /// 断言错误
        /// </summary>
        Assert = 4,
        /// <summary>
        /// 警告信息
        /// </summary>
        Warn = 3,
        /// <summary>
        /// 普通信息
        /// </summary>
        Info = 2,
        /// <summary>
        /// 调试时的信息
        /// </summary>
        Debug = 1,
        /// <summary>
        /// 输出Log信息
        /// </summary>
        Log = 0,

    }
}
