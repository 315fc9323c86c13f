// Stands in for the FIT SDK file DeveloperDataKey.swift.
