using System.ComponentModel.DataAnnotations;
using System.Reflection;

namespace BatchCapture.User
{
    public static class UserPermissionsHelper
    {
        /// <summary>The level's display name, as its Display attribute gives it.</summary>
        public static string GetString(Permissions level)
        {
            var display = typeof(Permissions).GetField(level.ToString())?.GetCustomAttribute<DisplayAttribute>();
            return display != null ? display.Name : level.ToString();
        }
    }
}
