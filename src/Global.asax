<%@ Application Inherits="framework.web.restaurant.MvcApplication" Language="C#" %>
