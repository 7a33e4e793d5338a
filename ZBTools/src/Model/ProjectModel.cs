/*
 * Plain holder of six settable project properties with no logic or validation of its own.
 */
using System;

namespace ZBTools.Model
{
    /// <summary>
    /// 项目信息
    /// </summary>
    public class ProjectModel
    {
        public string strGuid { get; set; }
        public DateTime CreateTime { get; set; }
        public string ProjectName { get; set; }
        public string ProjectPath { get; set; }
        public string ProjectDir { get; set; }
        public string TempDir { get; set; }
    }
}
