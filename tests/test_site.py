from conftest import get


def test_home_and_side_menus(s):
    for path in ("/", "/Home/Index"):
        page = get(s, path).text
        assert "/Student/college?collegeName=Engineering" in page and "/College/sign_up" in page
    assert "/College/ViewAllColleges" in get(s, "/Default1/SideView").text
    assert "/College/logout" in get(s, "/Default1/CollegeSideView").text


def test_dashboard_shows_the_pie_of_colleges_per_city(s):
    assert 'src="/DashBoard/CreatePie"' in get(s, "/DashBoard/Index").text
    assert get(s, "/DashBoard/CreatePie").content[:8] == b"\x89PNG\r\n\x1a\n"
