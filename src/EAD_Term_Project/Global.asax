<%@ Application Inherits="EAD_Term_Project.MvcApplication" Language="C#" %>
