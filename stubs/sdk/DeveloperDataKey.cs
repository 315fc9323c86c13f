// Stands in for the FIT SDK file DeveloperDataKey.cs.
